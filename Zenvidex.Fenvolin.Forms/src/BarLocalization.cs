/*
 * A DevExpress toolbar customization control that adds no behavior of its own; its designer code
 * only loads localized captions and texts from its resources onto the inherited tabs, buttons,
 * labels and check boxes.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    public class BarLocalization : DevExpress.XtraBars.Customization.CustomizationControl
    {
        #region Designer

        private IContainer components = null;
        #endregion Designer

        #region Ctor

        public BarLocalization()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The controls are inherited fields, and resources are applied between
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BarLocalization));
            this.tpOptions.SuspendLayout();
            this.tpCommands.SuspendLayout();
            this.tpToolbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptionsShowFullMenus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_showFullMenusAfterDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_showTips.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_ShowShortcutInTips.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNBDlgName.Properties)).BeginInit();
            this.pnlNBDlg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_largeIcons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_MenuAnimation.Properties)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.btClose, "btClose");
            resources.ApplyResources(this.tpOptions, "xtraTabPageOptions");
            resources.ApplyResources(this.tpCommands, "xtraTabPageCommands");
            resources.ApplyResources(this.tpToolbars, "xtraTabPageToolbars");
            resources.ApplyResources(this.btNewBar, "btNewBar");
            resources.ApplyResources(this.btDeleteBar, "btDeleteBar");
            this.lbCommands.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.lbCommands.Appearance.Options.UseBackColor = true;
            this.cbOptionsShowFullMenus.Properties.Caption = resources.GetString("cbOptions_showFullMenus");
            this.cbOptions_showFullMenusAfterDelay.Properties.Caption = resources.GetString("cbOptions_showFullMenusAfterDelay");
            resources.ApplyResources(this.btOptions_Reset, "btOptions_Reset");
            this.cbOptions_showTips.Properties.Caption = resources.GetString("cbOptions_showTips");
            this.cbOptions_ShowShortcutInTips.Properties.Caption = resources.GetString("cbOptions_showShortcutsInTips");
            resources.ApplyResources(this.lbDescCaption, "lbDescCaption");
            resources.ApplyResources(this.lbOptions_Other, "lbOptions_Other");
            resources.ApplyResources(this.lbOptions_PCaption, "lbOptions_PCaption");
            resources.ApplyResources(this.lbCategoriesCaption, "lbCategoriesCaption");
            resources.ApplyResources(this.lbCommandsCaption, "lbCommandsCaption");
            resources.ApplyResources(this.lbToolbarCaption, "lbToolbarCaption");
            resources.ApplyResources(this.btResetBar, "btResetBar");
            this.tbNBDlgName.EditValue = null;
            resources.ApplyResources(this.btRenameBar, "btRenameBar");
            this.cbOptions_largeIcons.Properties.Caption = resources.GetString("cbOptions_largeIcons");
            resources.ApplyResources(this.lbOptions_MenuAnimation, "lbOptions_MenuAnimation");
            this.cbOptions_MenuAnimation.EditValue = null;
            resources.ApplyResources(this, "$this");
            this.Name = "BarLocalization";
            this.tpOptions.ResumeLayout(false);
            this.tpCommands.ResumeLayout(false);
            this.tpToolbars.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolBarsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptionsShowFullMenus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_showFullMenusAfterDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_showTips.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_ShowShortcutInTips.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbNBDlgName.Properties)).EndInit();
            this.pnlNBDlg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_largeIcons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptions_MenuAnimation.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #endregion Ctor
    }
}
