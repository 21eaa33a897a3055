/*
 * Wires six editor controls to one record. InitializeComponent places them on the layoutControl
 * and Root that BaseEditForm provides, and BindControls later ties each control to the field of
 * the same meaning in DataSource. BindControls reads fields that only InitializeComponent assigns,
 * so both constructors must run InitializeComponent before any binding. The nomenclature, link
 * type and measure lookups start read-only, while the number, quantity and comment editors are
 * editable.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// DetailForm and the caption and icon attributes describe the form to the surrounding
    /// framework; the small and large icons share one resource source and differ only by resource
    /// name.
    /// </summary>
    [DetailForm, Caption("Fenvolin_Main_Components_ComponentProperties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}","Component"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}","Component32")]
    public class ComponentEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private Zenvidex.Fenvolin.Forms.MemoEditCtrl txtComment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Read-only lookup whose value starts as the long 0; BindControls later ties it to
        /// MeasureID, and the designer places it to the right of the quantity editor on the same
        /// row.
        /// </summary>
        private MeasureLookupCtrl lookupMeasure;
        /// <summary>
        /// Editable numeric editor that starts with a null value and receives Quantity in
        /// BindControls.
        /// </summary>
        private Zenvidex.Fenvolin.Forms.NumberEditCtrl numQuantity;
        private LinkTypeLookupCtrl lookupLinkType;
        private NomenclatureLookupCtrl lookupNomenclature;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Zenvidex.Fenvolin.Forms.TextEditCtrl txtNumber;
        /// <summary>
        /// Layout item for the number editor at the top left; unlike the other five layout items,
        /// no label text is assigned to it in InitializeComponent.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lcNumber;

        /// <summary>
        /// Because C# runs the base constructor first, layoutControl and Root from BaseEditForm
        /// already exist when InitializeComponent adds controls and layout items to them.
        /// </summary>
        public ComponentEditForm():base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Same setup as the parameterless constructor, except the application instance is handed
		/// to the base form.
		/// </summary>
		public ComponentEditForm(IExtensibleApplication app):base(app)
		{
			InitializeComponent();
		}

		protected override void BindControls()
		{
			// Runs the base binding first and then binds this form's own controls.
			base.BindControls();
            // The keys must match DataSource field names exactly, because each control is looked
            // up by its string key.
            txtNumber.Bind(DataSource["Number"]);
            // The three lookups bind to ID fields and start with a long 0 value, while the number,
            // quantity and comment editors start at null.
            lookupNomenclature.Bind(DataSource["NomenclatureID"]);
            lookupLinkType.Bind(DataSource["LinkTypeID"]);
            numQuantity.Bind(DataSource["Quantity"]);
            lookupMeasure.Bind(DataSource["MeasureID"]);
            txtComment.Bind(DataSource["Comment"]);
        }
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only during explicit disposal and only if one
			// exists, then always lets the base release the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentEditForm));
            this.numQuantity = new Zenvidex.Fenvolin.Forms.NumberEditCtrl();
            this.lookupMeasure = new Zenvidex.Fenvolin.Main.MeasureLookupCtrl();
            this.lookupNomenclature = new Zenvidex.Fenvolin.Main.NomenclatureLookupCtrl();
            this.lookupLinkType = new Zenvidex.Fenvolin.Main.LinkTypeLookupCtrl();
            this.txtComment = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtNumber = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.lcNumber = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.txtNumber);
            this.layoutControl.Controls.Add(this.lookupNomenclature);
            this.layoutControl.Controls.Add(this.lookupMeasure);
            this.layoutControl.Controls.Add(this.numQuantity);
            this.layoutControl.Controls.Add(this.lookupLinkType);
            this.layoutControl.Controls.Add(this.txtComment);
            this.layoutControl.Size = new System.Drawing.Size(976, 766);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.lcNumber});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(976, 766);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // numQuantity
            // 
            this.numQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numQuantity.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.numQuantity.ErrorText = "";
            this.numQuantity.Location = new System.Drawing.Point(344, 115);
            this.numQuantity.MinimumSize = new System.Drawing.Size(0, 22);
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.ReadOnly = false;
            this.numQuantity.Size = new System.Drawing.Size(246, 56);
            this.numQuantity.TabIndex = 10;
            this.numQuantity.Value = null;
            // 
            // lookupMeasure
            // 
            this.lookupMeasure.BackColor = System.Drawing.Color.Transparent;
            this.lookupMeasure.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.lookupMeasure.ErrorText = "";
            this.lookupMeasure.Location = new System.Drawing.Point(594, 115);
            this.lookupMeasure.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupMeasure.Name = "lookupMeasure";
            this.lookupMeasure.ReadOnly = true;
            this.lookupMeasure.Size = new System.Drawing.Size(380, 56);
            this.lookupMeasure.TabIndex = 11;
            this.lookupMeasure.Value = ((long)(0));
            this.lookupMeasure.VirtualMappingName = "";
            this.lookupMeasure.VirtualMode = false;
            this.lookupMeasure.VirtualModeCaption = "";
            // 
            // lookupNomenclature
            // 
            this.lookupNomenclature.BackColor = System.Drawing.Color.Transparent;
            this.lookupNomenclature.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.lookupNomenclature.ErrorText = "";
            this.lookupNomenclature.Location = new System.Drawing.Point(326, 27);
            this.lookupNomenclature.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupNomenclature.Name = "lookupNomenclature";
            this.lookupNomenclature.ReadOnly = true;
            this.lookupNomenclature.Size = new System.Drawing.Size(648, 59);
            this.lookupNomenclature.TabIndex = 12;
            this.lookupNomenclature.Value = ((long)(0));
            this.lookupNomenclature.VirtualMappingName = "";
            this.lookupNomenclature.VirtualMode = false;
            this.lookupNomenclature.VirtualModeCaption = "";
            // 
            // lookupLinkType
            // 
            this.lookupLinkType.BackColor = System.Drawing.Color.Transparent;
            this.lookupLinkType.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.lookupLinkType.ErrorText = "";
            this.lookupLinkType.Location = new System.Drawing.Point(2, 115);
            this.lookupLinkType.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupLinkType.Name = "lookupLinkType";
            this.lookupLinkType.ReadOnly = true;
            this.lookupLinkType.Size = new System.Drawing.Size(338, 56);
            this.lookupLinkType.TabIndex = 9;
            this.lookupLinkType.Value = ((long)(0));
            this.lookupLinkType.VirtualMappingName = "";
            this.lookupLinkType.VirtualMode = false;
            this.lookupLinkType.VirtualModeCaption = "";
            // 
            // txtComment
            // 
            this.txtComment.BackColor = System.Drawing.Color.Transparent;
            this.txtComment.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.txtComment.ErrorText = "";
            this.txtComment.Location = new System.Drawing.Point(2, 200);
            this.txtComment.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = false;
            this.txtComment.Size = new System.Drawing.Size(972, 562);
            this.txtComment.TabIndex = 8;
            this.txtComment.Value = null;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtComment;
            this.layoutControlItem5.CustomizationFormText = "Примечание";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 173);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem5.Name = "layoutControlItem8";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
            this.layoutControlItem5.Size = new System.Drawing.Size(976, 593);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Примечание";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(175, 25);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.numQuantity;
            this.layoutControlItem7.CustomizationFormText = "Количество";
            this.layoutControlItem7.Location = new System.Drawing.Point(342, 88);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 85);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(179, 85);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(250, 85);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Количество";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(175, 25);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lookupMeasure;
            this.layoutControlItem8.CustomizationFormText = "Единица измерения";
            this.layoutControlItem8.Location = new System.Drawing.Point(592, 88);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(384, 85);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(384, 85);
            this.layoutControlItem8.Name = "layoutControlItem2";
            this.layoutControlItem8.Size = new System.Drawing.Size(384, 85);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Единица измерения";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(175, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lookupNomenclature;
            this.layoutControlItem2.CustomizationFormText = "Номенклатура";
            this.layoutControlItem2.Location = new System.Drawing.Point(324, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 88);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(179, 88);
            this.layoutControlItem2.Name = "layoutControlItem4";
            this.layoutControlItem2.Size = new System.Drawing.Size(652, 88);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Номенклатура";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(175, 25);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lookupLinkType;
            this.layoutControlItem6.CustomizationFormText = "Вид связи";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 85);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(179, 85);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(342, 85);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Вид связи";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(175, 25);
            // 
            // txtNumber
            // 
            this.txtNumber.BackColor = System.Drawing.Color.Transparent;
            this.txtNumber.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.txtNumber.ErrorText = "";
            this.txtNumber.Location = new System.Drawing.Point(2, 27);
            this.txtNumber.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.ReadOnly = false;
            this.txtNumber.Size = new System.Drawing.Size(320, 59);
            this.txtNumber.TabIndex = 16;
            this.txtNumber.Value = null;
            // 
            // lcNumber
            // 
            this.lcNumber.Control = this.txtNumber;
            this.lcNumber.CustomizationFormText = "lcNumber";
            this.lcNumber.Location = new System.Drawing.Point(0, 0);
            this.lcNumber.MaxSize = new System.Drawing.Size(0, 88);
            this.lcNumber.MinSize = new System.Drawing.Size(179, 88);
            this.lcNumber.Name = "lcNumber";
            this.lcNumber.Size = new System.Drawing.Size(324, 88);
            this.lcNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcNumber.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcNumber.TextSize = new System.Drawing.Size(175, 25);
            // 
            // ComponentEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Name = "ComponentEditForm";
            this.Size = new System.Drawing.Size(976, 766);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcNumber)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
