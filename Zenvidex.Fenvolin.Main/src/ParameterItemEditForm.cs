/*
 * A detail dialog for a single parameter item, with one value editor placed in the layout that the
 * base form provides. InitializeComponent creates the editor. BindControls then binds it to the
 * item's value property once the base binding has run. Dispose releases the designer container
 * before the base form is disposed.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [FixHiDpiLayout]
    [DetailForm]
    [Caption("Fenvolin_Main_ParameterItemDlg_ParameterItemProperties")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterItem32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterItem")]
    public class ParameterItemEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Editable text editor for the item value; its label sits to the right of it, with no gap
        /// between them.
        /// </summary>
        private TextEditCtrl itemEditValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public ParameterItemEditForm(IExtensibleApplication app)
            : base(app)
        {
            // InitializeComponent runs after the base constructor, so whatever the base form set
            // up is in place when the designer code adds to layoutControl and Root.
            this.InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();

            // Only the value property, found by ParameterItem.ItemValue, is handed to the
            // editor, so no other property of the item gets a control on this dialog.
            this.itemEditValue.Bind(this.DataSource[nameof(ParameterItem.ItemValue)]);
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, as on the finalizer path, the container is skipped, but
            // base.Dispose still runs in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until the end so it is computed once. The editor row spans y 0 to
        /// 44 and the empty space 44 to 54, filling Root's height of 54.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterItemEditForm));
            this.itemEditValue = new TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.itemEditValue);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(328, 54);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // itemEditValue
            // 
            resources.ApplyResources(this.itemEditValue, "itemEditValue");
            this.itemEditValue.BackColor = System.Drawing.Color.Transparent;
            this.itemEditValue.Name = "itemEditValue";
            this.itemEditValue.ReadOnly = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.itemEditValue;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(328, 44);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(26, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = true;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 44);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(328, 10);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ParameterItemEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ParameterItemEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
