/*
 * A plug-in's view of a menu command. It adds nothing to the base wrapper, so menu commands follow
 * exactly the same ownership rules.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;

// ReSharper disable CheckNamespace

namespace Zenvidex.Fenvolin.Forms
// ReSharper restore CheckNamespace
{
    public class PlugInBarMenuCommand : PlugInBarCommand, IMenuBarCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlugInBarMenuCommand(PlugInBarCommands plugInBarCommands, BaseBarCommand trueItem, bool thisPlugIn)
            : base(plugInBarCommands, trueItem, thisPlugIn)
        {
        }
    }
}
