/*
 * Supplies the property editor that the planned labour resources grid opens for a chosen row. It
 * adds no behaviour of its own to LabourResourceEditForm and only owns an empty component
 * container that it releases on disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Zenvidex.Fenvolin.Main
{
    [Zenvidex.Fenvolin.Base.IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource")]
    [Zenvidex.Fenvolin.Base.LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource32")]
    [DetailForm()]
    [Caption("Fenvolin_Main_LabourResourceEditForm_PlannedLabourResourceProperties")]
    [FixHiDpiLayout()]
    public class PlannedLabourResourceEditForm : LabourResourceEditForm
    {
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Unlike the other constructor, this one passes no application to the base form, but both
        /// must call InitializeComponent so the container exists before Dispose.
        /// </summary>
        public PlannedLabourResourceEditForm()
        {
            InitializeComponent();
        }

        public PlannedLabourResourceEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container is disposed only on explicit disposal; the null check covers the field's
        /// initial null value, and the base form always releases its own resources afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
