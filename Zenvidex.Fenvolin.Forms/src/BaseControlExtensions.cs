/*
 * Tooltip helpers for DevExpress editors. SetSuperTip builds an HTML tooltip with one body item
 * and no title. GetSuperTip returns the text of the first entry only.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    public static class BaseControlExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSuperTip(this BaseControl control, string text)
        {
            SuperToolTip superTip = new SuperToolTip()
            {
                AllowHtmlText = DefaultBoolean.True
            };

            // A null or empty text still adds an item.
            superTip.Items.Add(new ToolTipItem()
            {
                Text = text,
                AllowHtmlText = DefaultBoolean.True
            });

            control.SuperTip = superTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSuperTip(this BaseControl control)
        {
            // Yields null unless the tooltip has at least one entry and the first is a
            // ToolTipItem.
            return (control?.SuperTip?.Items.Count >= 1 && control.SuperTip.Items[0] is ToolTipItem toolTipItem) ? toolTipItem.Text : null;
        }
    }
}
