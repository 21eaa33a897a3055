/*
 * Adds the button-only features to the command wrapper: checked state, button style, the popup
 * menu and its Popup event. ButtonStyle and Popup subscriptions follow the base class's ownership
 * rule. Checked and ShowPopupMenu skip the ownership check and quietly do nothing when the wrapped
 * command is not a BarButtonCommand.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Exceptions;
using Zenvidex.Fenvolin.Base.Common;

// ReSharper disable CheckNamespace
namespace Zenvidex.Fenvolin.Forms
// ReSharper restore CheckNamespace
{
    public class PlugInBarButtonCommand : PlugInBarCommand, IButtonBarCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlugInBarButtonCommand(PlugInBarCommands plugInBarCommands, BaseBarCommand trueItem, bool thisPlugIn)
            : base(plugInBarCommands, trueItem, thisPlugIn)
        {
        }

        public bool Checked
        {
            // A wrapped command that is not a BarButtonCommand reads as unchecked and ignores
            // writes rather than throwing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (TrueItem as BarButtonCommand)?.Checked ?? false; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                var o = TrueItem as BarButtonCommand;
                if (o != null)
                {
                    o.Checked = value;
                }
            }
        }

        public ButtonCommandStyle ButtonStyle
        {
            // This is a direct cast, so even a read throws InvalidCastException if the wrapped
            // command does not implement IButtonBarCommand.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IButtonBarCommand)TrueItem).ButtonStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (ThisPlugIn)
                {
                    ((IButtonBarCommand)TrueItem).ButtonStyle = value;
                }
            }
        }


        public event CancelEventHandler Popup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // A non-owner's subscription is dropped before the cast. When the owner
                // subscribes, the direct cast throws if the wrapped command is not a
                // BarButtonCommand.
                if (ThisPlugIn)
                {
                    ((BarButtonCommand)TrueItem).Popup += value;

                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                if (ThisPlugIn)
                {
                    ((BarButtonCommand)TrueItem).Popup -= value;

                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPopupMenu()
        {
            (TrueItem as BarButtonCommand)?.ShowPopupMenu();
        }
    }
}
