/*
 * Shows the stored icon pictures as a card grid and loads every icon from the general data module.
 * It adds the NoPict and Format columns to the base columns, opens IconEditForm for editing, and
 * lets grid rows grow to fit their content.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraPrinting;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_IconsForm_Icons")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Pictures")]
    public class IconsCardForm : DataViewForm
    {
        private IContainer components;

        /// <summary>
        /// Both constructors run InitializeComponent; only the second passes an application to the
        /// base form.
        /// </summary>
        public IconsCardForm()
        {
            InitializeComponent();
        }

        public IconsCardForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            EditFormType = typeof(IconEditForm);
            AddColumn(module.PropertyDefs["Number"]);
            AddColumn(module.PropertyDefs["Image"]);
        }

        protected override BizObjectList GetDataSource()
        {
            // Every call returns the whole Icons list; no form parameters narrow it.
            return DataApplication.General.Icons;
        }

        public override void OverrideControlSettings()
        {
            base.OverrideControlSettings();
            // RowAutoHeight is set only when the data control is a grid; other controls keep the
            // base settings.
            if (DataControl is IGridControl)
                ((IGridOptions)DataControl.Options).RowAutoHeight = true;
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
            this.SuspendLayout();
            // 
            // IconsCardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(375, 306);
            this.Name = "IconsCardForm";
            this.ResumeLayout(false);
        }
    }
}
