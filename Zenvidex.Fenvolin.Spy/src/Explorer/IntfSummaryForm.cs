/*
 * Shows which optional plug-in form interfaces a given form object implements, next to a grid of
 * that object's type hierarchy. OpenForm takes the object from the "ParentForm" parameter. Setup
 * ticks the read-only check boxes with type tests, Reflect binds the grid, and only then does the
 * base open run. The grid columns bind by field name to Runtime, Configuration and Interfaces, so
 * the items FormReflection returns must expose members with those names.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Spy.Explorer {
    public class IntfSummaryForm : BaseForm {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Each check box is set only by Setup and is read-only in InitializeComponent, so users
        /// see the result of the type tests but cannot change it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit pluginFormInterfaceCheckBox;
        private DevExpress.XtraEditors.CheckEdit plugInFormEventsInterfaceCheckBox;
        private DevExpress.XtraEditors.CheckEdit plugInEditFormInterfaceCheckBox;
        private DevExpress.XtraEditors.CheckEdit plugInDataFormInterfaceCheckBox;
        private DevExpress.XtraEditors.CheckEdit plugInDataViewFormCheckBox;
        private DevExpress.XtraEditors.CheckEdit extensibleFormSettingsInterfaceCheckBox;
        private DevExpress.XtraEditors.CheckEdit plugInMultiFormInterfaceCheckBox;
        private Zenvidex.Fenvolin.Forms.SafeGridControl reflectionGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose's null check decides whether
        /// anything is released.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        /// <summary>
        /// Both constructors call InitializeComponent, so every control exists before OpenForm
        /// fills them; this one does not pass an application to the base.
        /// </summary>
        public IntfSummaryForm() {
            InitializeComponent();
        }

        public IntfSummaryForm(IExtensibleApplication app) : base(app) {
            InitializeComponent();
        }

        /// <summary>
        /// Each call overwrites all seven boxes, so opening the form again for a different object
        /// leaves no ticks from the earlier one.
        /// </summary>
        private void Setup(IPlugInForm pluginForm) {
            // Always ticked, because the parameter type already guarantees IPlugInForm.
            pluginFormInterfaceCheckBox.Checked = true;
            // Each `is` test is false for a null form, so a null value leaves every box below the
            // first unticked.
            plugInFormEventsInterfaceCheckBox.Checked = pluginForm is IPlugInFormEvents;
            plugInEditFormInterfaceCheckBox.Checked = pluginForm is IPlugInEditForm;
            plugInDataFormInterfaceCheckBox.Checked = pluginForm is IPlugInDataForm;
            plugInDataViewFormCheckBox.Checked = pluginForm is IPlugInDataViewForm;
            extensibleFormSettingsInterfaceCheckBox.Checked = pluginForm is IExtensibleFormSettings;
            plugInMultiFormInterfaceCheckBox.Checked = pluginForm is IPlugInMultiForm;
        }

        /// <summary>
        /// The grid shows whatever FormReflection.GetHierarchicalTypeInfo returns as rows, and the
        /// view displays only the three columns named in InitializeComponent.
        /// </summary>
        private void Reflect(IPlugInForm pluginForm) {
            // Assigning DataSource replaces whatever an earlier open bound, so reopening shows
            // only the latest form.
            reflectionGridControl.DataSource = FormReflection.GetHierarchicalTypeInfo(pluginForm);
        }

        protected override void OpenForm(IPlugInFormParams formParams) {
            // The cast throws InvalidCastException if the stored value is not an IPlugInForm,
            // while a null value passes through.
            IPlugInForm pluginForm = (IPlugInForm)formParams["ParentForm"].Value;

            // Setup and Reflect read the same object and do not depend on each other, so the check
            // boxes and the grid describe one form.
            Setup(pluginForm);
            Reflect(pluginForm);

            // Called last, so the check boxes and grid are already filled when the base open logic
            // runs.
            base.OpenForm(formParams);
        }

        protected override void Dispose(bool disposing) {
            // Only a disposing call releases the container, and the null check covers the case
            // where no components were created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout wrap all property assignments so that
        /// the controls apply their settings once at the end. The check boxes sit about 44 pixels
        /// apart vertically (57, 101, 145 and so on down to 322). The grid is anchored on all four
        /// sides, so only the grid grows or shrinks when the form is resized.
        /// </summary>
        private void InitializeComponent() {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            pluginFormInterfaceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            plugInFormEventsInterfaceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            plugInEditFormInterfaceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            plugInDataFormInterfaceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            plugInDataViewFormCheckBox = new DevExpress.XtraEditors.CheckEdit();
            extensibleFormSettingsInterfaceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            plugInMultiFormInterfaceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            reflectionGridControl = new Zenvidex.Fenvolin.Forms.SafeGridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)pluginFormInterfaceCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)plugInFormEventsInterfaceCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)plugInEditFormInterfaceCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)plugInDataFormInterfaceCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)plugInDataViewFormCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)extensibleFormSettingsInterfaceCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)plugInMultiFormInterfaceCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)reflectionGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(23, 23);
            labelControl1.Margin = new System.Windows.Forms.Padding(5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(84, 23);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Interfaces";
            // 
            // pluginFormInterfaceCheckBox
            // 
            pluginFormInterfaceCheckBox.Location = new System.Drawing.Point(20, 57);
            pluginFormInterfaceCheckBox.Margin = new System.Windows.Forms.Padding(5);
            pluginFormInterfaceCheckBox.Name = "pluginFormInterfaceCheckBox";
            pluginFormInterfaceCheckBox.Properties.Caption = "IPlugInForm";
            pluginFormInterfaceCheckBox.Properties.ReadOnly = true;
            pluginFormInterfaceCheckBox.Size = new System.Drawing.Size(265, 35);
            pluginFormInterfaceCheckBox.TabIndex = 1;
            // 
            // plugInFormEventsInterfaceCheckBox
            // 
            plugInFormEventsInterfaceCheckBox.Location = new System.Drawing.Point(20, 101);
            plugInFormEventsInterfaceCheckBox.Margin = new System.Windows.Forms.Padding(5);
            plugInFormEventsInterfaceCheckBox.Name = "plugInFormEventsInterfaceCheckBox";
            plugInFormEventsInterfaceCheckBox.Properties.Caption = "IPlugInFormEvents";
            plugInFormEventsInterfaceCheckBox.Properties.ReadOnly = true;
            plugInFormEventsInterfaceCheckBox.Size = new System.Drawing.Size(265, 35);
            plugInFormEventsInterfaceCheckBox.TabIndex = 2;
            // 
            // plugInEditFormInterfaceCheckBox
            // 
            plugInEditFormInterfaceCheckBox.Location = new System.Drawing.Point(20, 145);
            plugInEditFormInterfaceCheckBox.Margin = new System.Windows.Forms.Padding(5);
            plugInEditFormInterfaceCheckBox.Name = "plugInEditFormInterfaceCheckBox";
            plugInEditFormInterfaceCheckBox.Properties.Caption = "IPlugInEditForm";
            plugInEditFormInterfaceCheckBox.Properties.ReadOnly = true;
            plugInEditFormInterfaceCheckBox.Size = new System.Drawing.Size(265, 35);
            plugInEditFormInterfaceCheckBox.TabIndex = 3;
            // 
            // plugInDataFormInterfaceCheckBox
            // 
            plugInDataFormInterfaceCheckBox.Location = new System.Drawing.Point(20, 189);
            plugInDataFormInterfaceCheckBox.Margin = new System.Windows.Forms.Padding(5);
            plugInDataFormInterfaceCheckBox.Name = "plugInDataFormInterfaceCheckBox";
            plugInDataFormInterfaceCheckBox.Properties.Caption = "IPlugInDataForm";
            plugInDataFormInterfaceCheckBox.Properties.ReadOnly = true;
            plugInDataFormInterfaceCheckBox.Size = new System.Drawing.Size(265, 35);
            plugInDataFormInterfaceCheckBox.TabIndex = 4;
            // 
            // plugInDataViewFormCheckBox
            // 
            plugInDataViewFormCheckBox.Location = new System.Drawing.Point(20, 234);
            plugInDataViewFormCheckBox.Margin = new System.Windows.Forms.Padding(5);
            plugInDataViewFormCheckBox.Name = "plugInDataViewFormCheckBox";
            plugInDataViewFormCheckBox.Properties.Caption = "IPlugInDataViewForm";
            plugInDataViewFormCheckBox.Properties.ReadOnly = true;
            plugInDataViewFormCheckBox.Size = new System.Drawing.Size(265, 35);
            plugInDataViewFormCheckBox.TabIndex = 5;
            // 
            // extensibleFormSettingsInterfaceCheckBox
            // 
            extensibleFormSettingsInterfaceCheckBox.Location = new System.Drawing.Point(20, 278);
            extensibleFormSettingsInterfaceCheckBox.Margin = new System.Windows.Forms.Padding(5);
            extensibleFormSettingsInterfaceCheckBox.Name = "extensibleFormSettingsInterfaceCheckBox";
            extensibleFormSettingsInterfaceCheckBox.Properties.Caption = "IExtensibleFormSettings";
            extensibleFormSettingsInterfaceCheckBox.Properties.ReadOnly = true;
            extensibleFormSettingsInterfaceCheckBox.Size = new System.Drawing.Size(265, 35);
            extensibleFormSettingsInterfaceCheckBox.TabIndex = 6;
            // 
            // plugInMultiFormInterfaceCheckBox
            // 
            plugInMultiFormInterfaceCheckBox.Location = new System.Drawing.Point(20, 322);
            plugInMultiFormInterfaceCheckBox.Margin = new System.Windows.Forms.Padding(5);
            plugInMultiFormInterfaceCheckBox.Name = "plugInMultiFormInterfaceCheckBox";
            plugInMultiFormInterfaceCheckBox.Properties.Caption = "IPlugInMultiForm";
            plugInMultiFormInterfaceCheckBox.Properties.ReadOnly = true;
            plugInMultiFormInterfaceCheckBox.Size = new System.Drawing.Size(265, 35);
            plugInMultiFormInterfaceCheckBox.TabIndex = 7;
            // 
            // reflectionGridControl
            // 
            reflectionGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            reflectionGridControl.Location = new System.Drawing.Point(324, 63);
            reflectionGridControl.MainView = gridView1;
            reflectionGridControl.Name = "reflectionGridControl";
            reflectionGridControl.Size = new System.Drawing.Size(1128, 729);
            reflectionGridControl.TabIndex = 8;
            reflectionGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView1.GridControl = reflectionGridControl;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsNavigation.AutoFocusNewRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Runtime";
            gridColumn1.FieldName = "Runtime";
            gridColumn1.MinWidth = 35;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 131;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Configuration";
            gridColumn2.FieldName = "Configuration";
            gridColumn2.MinWidth = 35;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 131;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Interfaces";
            gridColumn3.FieldName = "Interfaces";
            gridColumn3.MinWidth = 35;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 131;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(324, 21);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(272, 23);
            labelControl2.TabIndex = 9;
            labelControl2.Text = "Interface support by .NET implementation";
            // 
            // IntfSummaryForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            Controls.Add(labelControl2);
            Controls.Add(reflectionGridControl);
            Controls.Add(plugInMultiFormInterfaceCheckBox);
            Controls.Add(extensibleFormSettingsInterfaceCheckBox);
            Controls.Add(plugInDataViewFormCheckBox);
            Controls.Add(plugInDataFormInterfaceCheckBox);
            Controls.Add(plugInEditFormInterfaceCheckBox);
            Controls.Add(plugInFormEventsInterfaceCheckBox);
            Controls.Add(pluginFormInterfaceCheckBox);
            Controls.Add(labelControl1);
            Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            Name = "IntfSummaryForm";
            Size = new System.Drawing.Size(1455, 792);
            ((System.ComponentModel.ISupportInitialize)pluginFormInterfaceCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)plugInFormEventsInterfaceCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)plugInEditFormInterfaceCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)plugInDataFormInterfaceCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)plugInDataViewFormCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)extensibleFormSettingsInterfaceCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)plugInMultiFormInterfaceCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)reflectionGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
