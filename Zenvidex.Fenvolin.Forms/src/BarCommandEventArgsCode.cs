/*
 * Event arguments that carry only the BarCommandEventType fixed at construction. The menu command
 * raises them for its Popup and CloseUp events.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 用于描述命令事件的参数类
    /// </summary>
    public class BarCommandEventArgsCode : BarCommandEventArgs
    {
        private readonly BarCommandEventType _eventType;

        public BarCommandEventArgsCode(BarCommandEventType eventType)
        {
            this._eventType = eventType;
        }

        public override BarCommandEventType EventType
        {
            get { return _eventType; }
        }
    }
}
