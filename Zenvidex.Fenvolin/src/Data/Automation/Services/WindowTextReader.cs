/*
 * Reads a control's text. Edit-type controls are asked for their contents by message; every other
 * control, and any edit control that reports no text, is read with GetWindowText.
 */
using System;
using System.Text;
using Zenvidex.Fenvolin.Data.Automation.Interop;

namespace Zenvidex.Fenvolin.Data.Automation.Services
{
    internal static class WindowTextReader
    {
        /// <summary>
        /// 读取窗口文本，对 Edit / RichEdit 类控件使用消息 API 读取实际文本内容，
        /// 避免 GetWindowText 返回空或旧值。
        /// </summary>
        public static string Read(IntPtr hWnd, string className)
        {
            // Any class name containing Edit, RichEdit variants included, takes this path.
            if (className.IndexOf("Edit", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var len = AutomationNativeMethods.SendMessage(hWnd, AutomationNativeMethods.WM_GETTEXTLENGTH, IntPtr.Zero, IntPtr.Zero);
                if (len > 0)
                {
                    // The extra slot leaves room for the terminating null character.
                    var sb = new StringBuilder(len + 1);
                    AutomationNativeMethods.SendMessage(hWnd, AutomationNativeMethods.WM_GETTEXT, sb.Capacity, sb);
                    return sb.ToString();
                }
            }

            // Text beyond 2048 characters is cut off here.
            var windowText = new StringBuilder(2048);
            AutomationNativeMethods.GetWindowText(hWnd, windowText, windowText.Capacity);
            return windowText.ToString();
        }
    }
}
