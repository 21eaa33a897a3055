/*
 * Dialog that edits one toolbar command's title, hint and shortcut through named fields of its
 * data source. It can also reset the shortcut to the default that XtraFormHotKeysSettings recorded
 * for the command. BindControls ties each editor to its field. The reset button writes the default
 * into the data source and then pushes it to the shortcut editor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// An edit form on BaseEditForm. Both icon attributes share one resource identifier and differ
    /// only in the image name, one for the small icon and one for the large.
    /// </summary>
    [Zenvidex.Fenvolin.Base.IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Shortcut")]
    [Zenvidex.Fenvolin.Base.LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Shortcut32")]
    [FixHiDpiLayout]
    [Zenvidex.Fenvolin.Data.Caption("Fenvolin_Forms_XtraFormCustomizeEditForm_ShortcutProperties")]
    public class XtraFormCustomizeEditForm : BaseEditForm
    {
        private IContainer components;
        private HotKeyEditCtrl hotKeyEditCtrl1;
        private TextEditCtrl textEditCtrl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private TextEditCtrl textEditCtrl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        public XtraFormCustomizeEditForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes the application object to the base form before the controls are built. The
        /// parameterless constructor builds the same controls without it.
        /// </summary>
        public XtraFormCustomizeEditForm(Zenvidex.Fenvolin.Base.IExtensibleApplication app)
          : base(app)
        {
            this.InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            // Each editor is tied to a data source field by name, so renaming a field means
            // changing the matching string here too.
            this.textEditCtrl1.Bind(this.DataSource["Caption"]);
            this.textEditCtrl2.Bind(this.DataSource["ToolTip"]);
            this.hotKeyEditCtrl1.Bind(this.DataSource["Shortcut"]);
        }

        /// <summary>
        /// Wired to the button's Click event in InitializeComponent.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            // Id identifies the command. If no default was recorded for it, the lookup
            // yields Shortcut.None, so the button clears the shortcut instead of restoring one.
            Shortcut defaultShortCut = XtraFormHotKeysSettings.GetDefaultShortCut(this.DataSource["Id"].AsGuid);
            // The value is stored as an int to match the integer Shortcut property. WriteValue
            // then pushes the new data source value into the shortcut editor.
            this.DataSource["Shortcut"].Value = (int)defaultShortCut;
            this.hotKeyEditCtrl1.WriteValue();
        }

        /// <summary>
        /// The base Dispose runs in every case, even when components is null or disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items sit in a 429 by 163 root. The title row spans y 0 to 53 and the hint row spans 53
        /// to 100. The 261-wide shortcut editor (47 high) sits beside a 20-high spacer over the
        /// 27-high button, so both end at 147, and a 16-high spacer fills the rest to 163. The
        /// BeginInit and SuspendLayout calls pair with the EndInit and ResumeLayout calls at the
        /// end, so the settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(XtraFormCustomizeEditForm));
            this.textEditCtrl1 = new TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.hotKeyEditCtrl1 = new HotKeyEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.textEditCtrl2 = new TextEditCtrl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
            this.SuspendLayout();
            this.layoutControl.Controls.Add(this.textEditCtrl2);
            this.layoutControl.Controls.Add(this.simpleButton1);
            this.layoutControl.Controls.Add(this.hotKeyEditCtrl1);
            this.layoutControl.Controls.Add(this.textEditCtrl1);
            componentResourceManager.ApplyResources(this.layoutControl, "layoutControl");
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6]
            {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3,
        this.emptySpaceItem1,
        this.emptySpaceItem2,
        this.layoutControlItem4
            });
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new Size(429, 163);
            componentResourceManager.ApplyResources(this.designSaveLayout, "designSaveLayout");
            this.textEditCtrl1.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.textEditCtrl1, "textEditCtrl1");
            this.textEditCtrl1.MinimumSize = new Size(0, 22);
            this.textEditCtrl1.Name = "textEditCtrl1";
            this.textEditCtrl1.ReadOnly = false;
            this.layoutControlItem1.Control = this.textEditCtrl1;
            componentResourceManager.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(0, 53);
            this.layoutControlItem1.MinSize = new Size(25, 53);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new Size(429, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.hotKeyEditCtrl1.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.hotKeyEditCtrl1, "hotKeyEditCtrl1");
            this.hotKeyEditCtrl1.MinimumSize = new Size(0, 22);
            this.hotKeyEditCtrl1.Name = "hotKeyEditCtrl1";
            this.hotKeyEditCtrl1.ReadOnly = false;
            this.layoutControlItem2.Control = this.hotKeyEditCtrl1;
            componentResourceManager.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new Point(0, 100);
            this.layoutControlItem2.MaxSize = new Size(0, 47);
            this.layoutControlItem2.MinSize = new Size(25, 47);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Size = new Size(261, 47);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            componentResourceManager.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.layoutControlItem3.Control = this.simpleButton1;
            componentResourceManager.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new Point(261, 120);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.Size = new Size(168, 27);
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            componentResourceManager.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new Point(261, 100);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(168, 20);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            componentResourceManager.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new Point(0, 147);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(429, 16);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.textEditCtrl2.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.textEditCtrl2, "textEditCtrl2");
            this.textEditCtrl2.MinimumSize = new Size(0, 22);
            this.textEditCtrl2.Name = "textEditCtrl2";
            this.textEditCtrl2.ReadOnly = false;
            this.layoutControlItem4.Control = this.textEditCtrl2;
            componentResourceManager.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new Point(0, 53);
            this.layoutControlItem4.MaxSize = new Size(0, 47);
            this.layoutControlItem4.MinSize = new Size(25, 47);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.Size = new Size(429, 47);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new Size(93, 20);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            componentResourceManager.ApplyResources(this, "$this");
            this.Name = "XtraFormCustomizeEditForm";
            ((System.ComponentModel.ISupportInitialize)this.layoutControl).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
            this.ResumeLayout(false);
        }
    }
}
