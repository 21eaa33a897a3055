/*
 * Helpers that keep a toolbar item's super tooltip in a fixed shape: a title copied from the
 * item's caption, then an optional HTML body item. GetSuperTip reads the body back from the second
 * entry, so it recognizes only tooltips built this way.
 */
using System;

using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    public static class BarItemExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean SetSuperTip(this BarItem barItem, String htmlText)
        {
            // Returns false for a null item or when the current body already equals htmlText,
            // leaving the existing tooltip untouched.
            if (barItem != null && GetSuperTip(barItem) != htmlText)
            {
                var superToolTip = new SuperToolTip
                {
                    AllowHtmlText = DefaultBoolean.True
                };
                superToolTip.Items.AddTitle(barItem.Caption);
                // A null or empty body yields a title-only tooltip, which GetSuperTip then reads
                // back as null.
                if (!String.IsNullOrEmpty(htmlText))
                {
                    var toolTipItem = new ToolTipItem
                    {
                        Text = htmlText,
                        AllowHtmlText = DefaultBoolean.True
                    };
                    superToolTip.Items.Add(toolTipItem);
                }
                barItem.SuperTip = superToolTip;
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetSuperTip(this BarItem barItem)
        {
            // Yields null when the item, its tooltip or a second entry is missing, or when the
            // second entry is not a ToolTipItem.
            return (barItem?.SuperTip?.Items.Count >= 2 && barItem.SuperTip.Items[1] is ToolTipItem toolTipItem) ? toolTipItem.Text : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean SetCaption(this BarItem barItem, String caption)
        {
            // Throws on a null item, unlike SetSuperTip; returns true only when the caption
            // actually changed.
            if (barItem.Caption != caption)
            {
                barItem.Caption = caption;
                var htmlText = barItem.GetSuperTip();
                if (htmlText != null)
                    barItem.SuperTip = null;
                barItem.SetSuperTip(htmlText);
                return true;
            }
            return false;
        }
    }
}
