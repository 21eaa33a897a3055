/*
 * Three forms show and edit the access rules of one object kind. The attributes on
 * ObjectTypeRulesForm name ObjectTypeRulesGridForm as its master and declare an Int64 ObjectTypeID
 * parameter, which the grid form reads to load that kind's rules from the security data layer. The
 * grid form names ObjectTypeRuleEditForm as its editor, and that form binds its controls to the
 * fields of the ObjectTypeRule in DataSource.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Edits a single rule: InitializeComponent lays out five editors, and BindControls later ties
    /// each editor to one property of the rule held in DataSource.
    /// </summary>
    [FixHiDpiLayout]
    [Caption("Fenvolin_Main_Security_PermissionRuleProperties")]
    public class ObjectTypeRuleEditForm : BaseEditForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it
        /// unless designer-added components set it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TextEditCtrl txtNotation;
        private DevExpress.XtraLayout.LayoutControlItem lcNotation;
        private TextEditCtrl txtName;
        private DevExpress.XtraLayout.LayoutControlItem lcName;
        private CheckEditCtrl chkActive;
        private DevExpress.XtraLayout.LayoutControlItem lcActive;
        private NumberEditCtrl txtPriority;
        private TextEditCtrl txtUID;
        private DevExpress.XtraLayout.LayoutControlItem lcUID;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lcPriority;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Builds the same layout as the other constructor, but calls the base class without an
        /// application object.
        /// </summary>
        public ObjectTypeRuleEditForm()
        {
            this.InitializeComponent();
        }

        public ObjectTypeRuleEditForm(Base.IExtensibleApplication app) : base(app)
        {
            this.InitializeComponent();
        }

        protected override void BindControls()
        {
            // The base bindings run before the rule is read. A null DataSource passes the cast
            // below but then throws NullReferenceException at the first property read.
            base.BindControls();

            // The cast assumes DataSource holds an ObjectTypeRule; any other type throws
            // InvalidCastException here.
            ObjectTypeRule rule = (ObjectTypeRule)DataSource;

            txtNotation.Bind(rule.Notation);
            txtName.Bind(rule.Name);
            txtUID.Bind(rule.UID);
            chkActive.Bind(rule.IsActive);
            // The grid's Sort column has no control on this form, so Sort can be seen but not
            // changed here.
            txtPriority.Bind(rule.Priority);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned components, so the
            // check stops a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after this form's own container has been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are in pixels. The Notation, Name and UID items are each 53 high, at y 0, 53 and
        /// 106. The bottom row starts at 159: emptySpaceItem1 (20 high) sits above the check box
        /// item (33 high), so the left column totals 53 and lines up with the 53-high priority
        /// item. The two columns span 214 + 215 = 429 pixels. TabIndex values 4 to 8 move focus
        /// through Notation, Name, Active, UID and Priority, so the check box comes before the UID
        /// editor shown above it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectTypeRuleEditForm));
            this.txtNotation = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.lcNotation = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.lcName = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkActive = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
            this.lcActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtUID = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.lcUID = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtPriority = new Zenvidex.Fenvolin.Forms.NumberEditCtrl();
            this.lcPriority = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcNotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Controls.Add(this.txtPriority);
            this.layoutControl.Controls.Add(this.txtUID);
            this.layoutControl.Controls.Add(this.chkActive);
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.txtNotation);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcNotation,
            this.lcName,
            this.lcActive,
            this.lcUID,
            this.lcPriority,
            this.emptySpaceItem2,
            this.emptySpaceItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // txtNotation
            // 
            this.txtNotation.BackColor = System.Drawing.Color.Transparent;
            this.txtNotation.ErrorText = "";
            this.txtNotation.Location = new System.Drawing.Point(6, 26);
            this.txtNotation.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtNotation.Name = "txtNotation";
            this.txtNotation.ReadOnly = false;
            this.txtNotation.Size = new System.Drawing.Size(418, 22);
            this.txtNotation.TabIndex = 4;
            this.txtNotation.Value = null;
            // 
            // lcNotation
            // 
            this.lcNotation.Control = this.txtNotation;
            this.lcNotation.CustomizationFormText = "规则备注";
            this.lcNotation.Location = new System.Drawing.Point(0, 0);
            this.lcNotation.MaxSize = new System.Drawing.Size(0, 53);
            this.lcNotation.MinSize = new System.Drawing.Size(104, 53);
            this.lcNotation.Name = "grpNotation";
            this.lcNotation.Size = new System.Drawing.Size(429, 53);
            this.lcNotation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcNotation.Text = "grpNotation";
            this.lcNotation.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcNotation.TextSize = new System.Drawing.Size(48, 20);
            this.lcNotation.TextToControlDistance = 0;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.ErrorText = "";
            this.txtName.Location = new System.Drawing.Point(6, 79);
            this.txtName.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new System.Drawing.Size(418, 22);
            this.txtName.TabIndex = 5;
            this.txtName.Value = null;
            // 
            // lcName
            // 
            this.lcName.Control = this.txtName;
            this.lcName.CustomizationFormText = "规则名";
            this.lcName.Location = new System.Drawing.Point(0, 53);
            this.lcName.MaxSize = new System.Drawing.Size(0, 53);
            this.lcName.MinSize = new System.Drawing.Size(104, 53);
            this.lcName.Name = "grpName";
            this.lcName.Size = new System.Drawing.Size(429, 53);
            this.lcName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcName.Text = "grpName";
            this.lcName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcName.TextSize = new System.Drawing.Size(48, 20);
            this.lcName.TextToControlDistance = 0;
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.ErrorText = "";
            this.chkActive.Location = new System.Drawing.Point(6, 185);
            this.chkActive.MinimumSize = new System.Drawing.Size(0, 22);
            this.chkActive.Name = "chkActive";
            this.chkActive.ReadOnly = false;
            this.chkActive.Size = new System.Drawing.Size(203, 22);
            this.chkActive.TabIndex = 6;
            this.chkActive.Value = null;
            // 
            // lcActive
            // 
            this.lcActive.Control = this.chkActive;
            this.lcActive.CustomizationFormText = "是否有效";
            this.lcActive.Location = new System.Drawing.Point(0, 179);
            this.lcActive.Name = "lcActive";
            this.lcActive.Size = new System.Drawing.Size(214, 33);
            this.lcActive.Text = "lcActive";
            this.lcActive.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcActive.TextSize = new System.Drawing.Size(0, 0);
            this.lcActive.TextToControlDistance = 0;
            this.lcActive.TextVisible = false;
            // 
            // txtUID
            // 
            this.txtUID.BackColor = System.Drawing.Color.Transparent;
            this.txtUID.ErrorText = "";
            this.txtUID.Location = new System.Drawing.Point(6, 132);
            this.txtUID.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtUID.Name = "txtUID";
            this.txtUID.ReadOnly = false;
            this.txtUID.Size = new System.Drawing.Size(418, 22);
            this.txtUID.TabIndex = 7;
            this.txtUID.Value = null;
            // 
            // lcUID
            // 
            this.lcUID.Control = this.txtUID;
            this.lcUID.CustomizationFormText = "规则编码";
            this.lcUID.Location = new System.Drawing.Point(0, 106);
            this.lcUID.MaxSize = new System.Drawing.Size(0, 53);
            this.lcUID.MinSize = new System.Drawing.Size(104, 53);
            this.lcUID.Name = "规则编码";
            this.lcUID.Size = new System.Drawing.Size(429, 53);
            this.lcUID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcUID.Text = "规则编码";
            this.lcUID.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcUID.TextSize = new System.Drawing.Size(48, 20);
            this.lcUID.TextToControlDistance = 0;
            // 
            // txtPriority
            // 
            this.txtPriority.BackColor = System.Drawing.Color.Transparent;
            this.txtPriority.ErrorText = "";
            this.txtPriority.Location = new System.Drawing.Point(220, 185);
            this.txtPriority.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtPriority.Name = "txtPriority";
            this.txtPriority.ReadOnly = false;
            this.txtPriority.Size = new System.Drawing.Size(204, 22);
            this.txtPriority.TabIndex = 8;
            this.txtPriority.Value = null;
            // 
            // lcPriority
            // 
            this.lcPriority.Control = this.txtPriority;
            this.lcPriority.CustomizationFormText = "优先级排序";
            this.lcPriority.Location = new System.Drawing.Point(214, 159);
            this.lcPriority.MaxSize = new System.Drawing.Size(0, 53);
            this.lcPriority.MinSize = new System.Drawing.Size(104, 53);
            this.lcPriority.Name = "优先级排序";
            this.lcPriority.Size = new System.Drawing.Size(215, 53);
            this.lcPriority.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcPriority.Text = "优先级排序";
            this.lcPriority.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcPriority.TextSize = new System.Drawing.Size(48, 20);
            this.lcPriority.TextToControlDistance = 0;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 159);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(214, 20);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 212);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(429, 31);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ObjectTypeRuleEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ObjectTypeRuleEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcNotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Only a constructor is declared, so all of this form's behaviour comes from PlugInForm and
    /// the attributes above.
    /// </summary>
    [MasterForm(typeof(ObjectTypeRulesGridForm))]
    [DetailFormParameter("ObjectTypeID", PropertyType.LongInt)]
    [DetailForm]
    [Caption("Fenvolin_Main_Security_PermissionRules")]
    public class ObjectTypeRulesForm : PlugInForm
    {
        public ObjectTypeRulesForm(Base.IExtensibleApplication app) : base(app)
        {
        }
    }
    /// <summary>
    /// The attributes fix the data control to the grid view and allow no other style.
    /// </summary>
    [Caption("Fenvolin_Main_Security_PermissionRules")]
    [Forms.DataControlStyle(Base.DataControlStyle.GridView, Base.AllowedDataControlStyle.GridView)]
    public class ObjectTypeRulesGridForm : Forms.DataViewForm
    {
        public ObjectTypeRulesGridForm()
        {
        }

        public ObjectTypeRulesGridForm(Base.IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Setting EditFormType while the columns are built makes the grid open
            // ObjectTypeRuleEditForm for its rows.
            this.EditFormType = typeof(ObjectTypeRuleEditForm);
            // Columns show in the order they are added; each key must match a property name in the
            // list's PropertyDefs.
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["UID"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["IsActive"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Priority"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Sort"]);
        }

        /// <summary>
        /// The ID is read as Int64 and passed unchanged to the security layer, whose returned list
        /// is what the grid shows.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            // Without an ObjectTypeID parameter no list is loaded and null is returned, so the
            // grid has no rows.
            if (this.FormParams.NotAssigned("ObjectTypeID")) return null;
            // AsLongInt matches the Int64 type declared for ObjectTypeID on ObjectTypeRulesForm.
            return this.DataApplication.Security.ObjectTypeRules(this.FormParams["ObjectTypeID"].AsLongInt);
        }

    }
}
