/*
 * Shows a saved query's SQL text in a read-only memo. The base form binds the controls first. Then
 * the data source is taken as a BaseQuery and its SqlQuery is rendered with the database
 * collation.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;



namespace Zenvidex.Fenvolin.Main
{
    [FixHiDpiLayout]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SQLText")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SQLText32")]
    [Caption("Fenvolin_Main_QuerySqlEditForm_SQLText")]
    public class QuerySqlEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.MemoEdit txtSQL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public QuerySqlEditForm() 
        {
            InitializeComponent();
        }

        public QuerySqlEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            BaseQuery baseQuery;
            base.BindControls();

            // The cast throws if DataSource is not a BaseQuery, so this form is only usable for
            // query records.
            baseQuery = (BaseQuery)DataSource;
            txtSQL.Text = baseQuery.SqlQuery.ToSql(DataApplication.DatabaseCollation);
            // A zero-length selection at offset 0 puts the caret at the start, so none of the SQL
            // is shown selected.
            txtSQL.Select(0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(QuerySqlEditForm));
            this.txtSQL = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.txtSQL);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(348, 282);
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // txtSQL
            // 
            resources.ApplyResources(this.txtSQL, "txtSQL");
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Properties.ReadOnly = true;
            this.txtSQL.StyleController = this.layoutControl;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtSQL;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(348, 282);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(19, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = true;
            // 
            // QuerySqlEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "QuerySqlEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
