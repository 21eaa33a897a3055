// Stands in for DevExpress (DevExpress.XtraVerticalGrid): a property grid on the WinForms PropertyGrid.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : PropertyGrid, System.ComponentModel.ISupportInitialize
    {
        public PropertyGridControl() { ToolbarVisible = false; HelpVisible = false; }
        public void BeginInit() { }
        public void EndInit() { }
        public PropertyGridOptionsView OptionsView { get; } = new PropertyGridOptionsView();
        public IServiceProvider ServiceProvider { get; set; }
    }

    public class PropertyGridOptionsView
    {
        public bool ShowRootCategories { get; set; } = true;
    }
}
