/*
 * Shows a BizObjectList in a DevExpress pivot grid that fills the form, and defines a form laid
 * out as a title panel and a client panel whose settings come from resources. Setting DataSource
 * on the pivot form closes and unbinds the old list, then opens and binds the new list. It then
 * passes the list to the InitColumns hook and finally informs the base form. The title form only
 * keeps a DataViewForm reference.
 */
using System.ComponentModel;
using System.Drawing;

namespace Zenvidex.Fenvolin.Forms
{
    public class PivotGridForm : DataForm
    {
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl;

        public PivotGridForm()
        {
            InitializeComponent();
        }

        public PivotGridForm(Zenvidex.Fenvolin.Base.IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            // Only this constructor hides grand totals and subtotals; the parameterless one keeps
            // the control's defaults.
            this.pivotGridControl.OptionsView.ShowColumnGrandTotals = false;
            this.pivotGridControl.OptionsView.ShowColumnTotals = false;
            this.pivotGridControl.OptionsView.ShowRowGrandTotals = false;
            this.pivotGridControl.OptionsView.ShowRowTotals = false;
        }
        protected override System.Windows.Forms.Control ScrollDebounceControl { get { return pivotGridControl; } }
        public override Zenvidex.Fenvolin.Data.BizObjectList DataSource
        {
            get { return this.pivotGridControl == null ? null : this.pivotGridControl.DataSource as Zenvidex.Fenvolin.Data.BizObjectList; }
            set
            {
                // The previous list is closed and unbound before anything new is bound, so a
                // replaced list is not left open; assigning null just clears the grid.
                if (this.pivotGridControl.DataSource != null)
                {
                    (this.pivotGridControl.DataSource as Zenvidex.Fenvolin.Data.BizObjectList).Close();
                    this.pivotGridControl.DataSource = null;
                }
                if (value != null)
                {
                    // Opened before it is bound and before InitColumns runs, so both see an open
                    // list.
                    value.Open();
                    this.pivotGridControl.DataSource = value;
                    this.InitColumns(value);
                }
                // The base form is told last, once the grid already shows the new list or is
                // empty.
                base.DataSource = value;
            }
        }
        /// <summary>
        /// Empty by default; it runs once for each non-null assignment, after binding, so an
        /// override can read the bound list.
        /// </summary>
        protected virtual void InitColumns(Zenvidex.Fenvolin.Data.BizObjectList module)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.pivotGridControl = new DevExpress.XtraPivotGrid.PivotGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl)).BeginInit();
            this.SuspendLayout();
            this.pivotGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl.Location = new System.Drawing.Point(25, 7);
            this.pivotGridControl.Name = "pivotGridControl";
            this.pivotGridControl.OptionsDataField.Area = DevExpress.XtraPivotGrid.PivotDataArea.ColumnArea;
            this.pivotGridControl.OptionsDataField.DataFieldArea = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridControl.OptionsDataField.DataFieldAreaIndex = -1;
            this.pivotGridControl.OptionsDataField.DataFieldVisible = false;
            this.pivotGridControl.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "knobBar";
            this.Size = new System.Drawing.Size(435, 311);
            this.Controls.Add(this.pivotGridControl);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public class TitleForm : BaseForm
    {
        private Zenvidex.Fenvolin.Forms.DataViewForm _dataViewForm;
        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraEditors.PanelControl clientPanelControl;
        protected DevExpress.XtraEditors.PanelControl titlePanelControl;

        public TitleForm()
        {
            InitializeComponent();
        }

        public TitleForm(Zenvidex.Fenvolin.Base.IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        internal DataViewForm DataViewForm
        {
            get { return _dataViewForm; }
            set
            {
                // Assigning the same form again returns early and changes nothing.
                if (_dataViewForm == value)
                    return;
                _dataViewForm = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleForm));
            this.titlePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.clientPanelControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.titlePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanelControl)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanelControl
            // 
            this.titlePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.titlePanelControl, "titlePanelControl");
            this.titlePanelControl.Name = "titlePanelControl";
            // 
            // clientPanelControl
            // 
            this.clientPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.clientPanelControl, "clientPanelControl");
            this.clientPanelControl.Name = "clientPanelControl";
            // 
            // TitleForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.clientPanelControl);
            this.Controls.Add(this.titlePanelControl);
            this.Name = "knobBar";
            ((System.ComponentModel.ISupportInitialize)(this.titlePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanelControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
