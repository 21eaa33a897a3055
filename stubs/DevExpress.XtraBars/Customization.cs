// Stands in for DevExpress (DevExpress.XtraBars.Customization): the bar customization control with its designer-built tabs
// (Toolbars, Commands, Options) as protected fields, so a subclass's designer code can relocalize them. Also the namespaces
// the client names without calling into them (Navigation, Docking2010 views), each with one marker type.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace DevExpress.XtraBars.Customization
{
    /// <summary>Lists a bar manager's toolbars, categories and commands, with the menu options.</summary>
    public class CustomizationControl : XtraUserControl
    {
        protected XtraTabControl tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        protected XtraTabPage tpToolbars = new XtraTabPage { Text = "Toolbars" }, tpCommands = new XtraTabPage { Text = "Commands" }, tpOptions = new XtraTabPage { Text = "Options" };
        protected ListBoxControl toolBarsList = new ListBoxControl { Dock = DockStyle.Fill };
        protected ListBoxControl lbCategories = new ListBoxControl { Dock = DockStyle.Left, Width = 150 }, lbCommands = new ListBoxControl { Dock = DockStyle.Fill };
        protected CheckEdit cbOptionsShowFullMenus = new CheckEdit(), cbOptions_showFullMenusAfterDelay = new CheckEdit(), cbOptions_showTips = new CheckEdit(),
            cbOptions_ShowShortcutInTips = new CheckEdit(), cbOptions_largeIcons = new CheckEdit();
        protected ImageComboBoxEdit cbOptions_MenuAnimation = new ImageComboBoxEdit();
        protected TextEdit tbNBDlgName = new TextEdit { Dock = DockStyle.Top };
        protected PanelControl pnlNBDlg = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Visible = false };
        protected SimpleButton btClose = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom }, btNewBar = new SimpleButton { Text = "New..." },
            btDeleteBar = new SimpleButton { Text = "Delete" }, btRenameBar = new SimpleButton { Text = "Rename..." }, btResetBar = new SimpleButton { Text = "Reset..." },
            btOptions_Reset = new SimpleButton { Text = "Reset my usage data" };
        protected LabelControl lbToolbarCaption = new LabelControl { Text = "Toolbars:" }, lbCategoriesCaption = new LabelControl { Text = "Categories:" },
            lbCommandsCaption = new LabelControl { Text = "Commands:" }, lbDescCaption = new LabelControl { Text = "Description" },
            lbOptions_PCaption = new LabelControl { Text = "Personalized Menus and Toolbars" }, lbOptions_Other = new LabelControl { Text = "Other" },
            lbOptions_MenuAnimation = new LabelControl { Text = "Menu animations:" };

        public CustomizationControl()
        {
            cbOptionsShowFullMenus.Properties.Caption = "Always show full menus";
            cbOptions_showFullMenusAfterDelay.Properties.Caption = "Show full menus after a short delay";
            cbOptions_showTips.Properties.Caption = "Show ScreenTips on toolbars";
            cbOptions_ShowShortcutInTips.Properties.Caption = "Show shortcut keys in ScreenTips";
            cbOptions_largeIcons.Properties.Caption = "Large icons";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 110, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.AddRange(new Control[] { btNewBar, btRenameBar, btDeleteBar, btResetBar });
            tpToolbars.Controls.AddRange(new Control[] { toolBarsList, buttons, lbToolbarCaption });
            tpCommands.Controls.AddRange(new Control[] { lbCommands, lbCategories, lbDescCaption, pnlNBDlg });
            pnlNBDlg.Controls.Add(tbNBDlgName);
            var options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            options.Controls.AddRange(new Control[] { lbOptions_PCaption, cbOptionsShowFullMenus, cbOptions_showFullMenusAfterDelay, btOptions_Reset, lbOptions_Other,
                cbOptions_largeIcons, cbOptions_showTips, cbOptions_ShowShortcutInTips, lbOptions_MenuAnimation, cbOptions_MenuAnimation });
            tpOptions.Controls.Add(options);
            tabControl.TabPages.AddRange(new[] { tpToolbars, tpCommands, tpOptions });
            Controls.Add(tabControl);
            Controls.Add(btClose);
            Size = new Size(420, 360);
        }

        /// <summary>Lists the manager's toolbars and categories; picking a category lists its commands; Close closes the dialog.</summary>
        internal void Bind(BarManager manager)
        {
            foreach (var bar in manager.Bars) toolBarsList.Items.Add(bar.Text);
            foreach (var category in manager.Categories) if (category != null) lbCategories.Items.Add(category);
            lbCategories.SelectedIndexChanged += (s, e) =>
            {
                lbCommands.Items.Clear();
                if (lbCategories.SelectedItem is BarManagerCategory c) for (var i = 0; i < c.GetItemCount(); i++) lbCommands.Items.Add(c.GetItem(i));
            };
            btClose.Click += (s, e) => FindForm()?.Close();
        }
    }
}

namespace DevExpress.XtraBars.Navigation { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010 { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views.Tabbed { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI { internal static class NamespaceMarker { } }
