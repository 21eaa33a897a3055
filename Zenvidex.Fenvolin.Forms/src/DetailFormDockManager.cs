/*
 * Dock manager whose CreateDockPanel override makes every panel it creates a DetailFormDockPanel,
 * passing on the dock style, the container flag and itself as owner; ToolboxItem(false) keeps it
 * off the designer toolbox.
 */
using DevExpress.XtraBars.Docking;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    [ToolboxItem(false)]
    public class DetailFormDockManager : DockManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DockPanel CreateDockPanel(DockingStyle dock, bool createControlContainer)
        {
            return new DetailFormDockPanel(createControlContainer, dock, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailFormDockManager()
        {
        }
    }
}
