/*
 * Carries the event type that an editor control receives, and optionally a window caption; both
 * stay settable after construction.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// IEditorControl 接收的事件类型。
    /// </summary>
    public class EditCtrlEventArgs : EventArgs
    {
        EditCtrlEventType _eventType;
        string _caption;

        /// <summary>
        /// 初始化新实例。
        /// </summary>
        /// <param name="eventType"></param>
        public EditCtrlEventArgs(EditCtrlEventType eventType)
        {
            // Caption is not set here and stays null until assigned.
            this.EventType = eventType;
        }

        /// <summary>
        /// 事件类型。
        /// </summary>
        public EditCtrlEventType EventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        /// <summary>
        /// 指定窗口的标题。
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
    }
}
