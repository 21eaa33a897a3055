/*
 * Builds a report filter panel holding a single read-only multi-pick lookup over division records,
 * registered under the key "DivisionID". The app-aware constructor runs InitializeComponent first,
 * because it then configures the created lookup's caption, list form type and empty-state text.
 * Last, it subscribes the handler that formats each pick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main.ReportForms
{
    ///<summary>
    ///部门报表条件
    ///</summary>
    public class DivisionID : BaseReportParametersForm
    {
        private IContainer components;
        private MultiLookUpEditCtrl lookupDivision;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Parameterless constructor builds the layout only, leaving caption, lookup list and event
        /// handler unset.
        /// </summary>
        public DivisionID()
        {
            InitializeComponent();
        }

        public DivisionID(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            this.Caption = Translate.TranslateText("部门");
            lookupDivision.LookupFormTypeName = typeof(DivisionsForm).ToString();
            lookupDivision.VirtualModeCaption = Translate.TranslateText("未录入");
            lookupDivision.LookUpEventHandler += new EventHandler<MultiLookUpEventArgs>(lookupDivision_LookUpEventHandler);
        }

        /// <summary>
        /// Runs for every lookup event but rewrites text only for Selected events that carry a
        /// record; the cast assumes Division objects, matching ConstObjectType set in
        /// InitializeComponent.
        /// </summary>
        private void lookupDivision_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
        {
            if (e.EventType == MultiLookUpEventType.DisplayText && e.BizObject != null)
            {
                // A division with Notation D1 and Name Sales shows as "D1-Sales".
                e.DisplayText = string.Format("{0}-{1}", ((Division)e.BizObject).Notation.AsString, ((Division)e.BizObject).Name.AsString);
            }
        }

        protected override void RegisterControls()
        {
            base.RegisterControls();
            this.RegisterControl("DivisionID", lookupDivision);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DivisionID));
            this.lookupDivision = new MultiLookUpEditCtrl();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lookupDivision);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Size = new Size(369, 63);
            // 
            // lookupDivision
            // 
            this.lookupDivision.BackColor = Color.Transparent;
            this.lookupDivision.ConstObjectType = SystemObjectTypes.Divisions;
            resources.ApplyResources(this.lookupDivision, "lookupDivision");
            this.lookupDivision.MinimumSize = new Size(0, 23);
            this.lookupDivision.Name = "lookupDivision";
            this.lookupDivision.ReadOnly = true;
            this.lookupDivision.Value = 0L;
            this.lookupDivision.VirtualMappingName = "ID";
            this.lookupDivision.VirtualMode = true;
            this.lookupDivision.VirtualModeCaption = "";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lookupDivision;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(0, 61);
            this.layoutControlItem1.MinSize = new Size(104, 61);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(367, 61);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new Size(93, 20);
            // 
            // DivisionID
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DivisionID";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
