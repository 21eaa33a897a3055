/*
 * Suspends a control's redrawing for the life of a using block. Lock sends the control a native
 * message that turns redrawing off, and Dispose turns it back on and calls Refresh so changes made
 * in the meantime are painted.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 在使用期间锁定控件的重绘
    /// </summary>
    public readonly struct ControlPaintingLock : IDisposable
    {
        private readonly Control _ctrl;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctrl">表单控件</param>
        private ControlPaintingLock(Control ctrl)
        {
            _ctrl = ctrl;
            SetReDraw(false);
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        public void Dispose()
        {
            SetReDraw(true);
            _ctrl.Refresh();
        }
        /// <summary>
        /// 锁定控件的重绘，直到释放
        /// </summary>
        /// <param name="ctrl">表单控件</param>
        public static IDisposable Lock(Control ctrl)
        {
            return new ControlPaintingLock(ctrl);
        }

        private void SetReDraw(bool value)
        {
            // Passes 0 to stop and 1 to resume. Reading Handle creates the window handle if the
            // control has none yet.
            NativeMethods.SendMessage(_ctrl.Handle, 11u, FromBool(value), IntPtr.Zero);
        }

        private IntPtr FromBool(bool value) => value ? new IntPtr(1) : IntPtr.Zero;
    }
}
