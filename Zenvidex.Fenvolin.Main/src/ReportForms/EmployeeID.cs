/*
 * Builds a report filter panel holding a single read-only multi-pick lookup over employee records,
 * registered under the key "EmployeeID". The app-aware constructor runs InitializeComponent first,
 * because it then configures the created lookup's caption, list form type and empty-state text.
 * Last, it subscribes the handler that formats each pick.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main.ReportForms
{
    ///<summary>
    ///员工工号报表条件
    ///</summary>
    public class EmployeeID : BaseReportParametersForm
    {
        private IContainer components;
        private MultiLookUpEditCtrl multiLookup;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Parameterless constructor builds the layout only, leaving caption, lookup list and event
        /// handler unset.
        /// </summary>
        public EmployeeID()
        {
            InitializeComponent();
        }

        public EmployeeID(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            this.Caption = Translate.TranslateText("工号");
            multiLookup.LookupFormTypeName = typeof(EmployeesForm).ToString();
            multiLookup.VirtualModeCaption = Translate.TranslateText("未录入");
            multiLookup.LookUpEventHandler += new EventHandler<MultiLookUpEventArgs>(multiLookup_LookUpEventHandler);
        }

        /// <summary>
        /// Runs for every lookup event but rewrites text only for Selected events that carry a
        /// record; an employee with RegCode E01 and Name Li shows as "E01-Li".
        /// </summary>
        private void multiLookup_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
        {
            if (e.EventType == MultiLookUpEventType.DisplayText && e.BizObject != null)
            {
                e.DisplayText = string.Format("{0}-{1}", ((Employee)e.BizObject).RegCode.AsString, ((Employee)e.BizObject).Name.AsString);
            }
        }

        protected override void RegisterControls()
        {
            base.RegisterControls();
            // Added after the base registrations, so this lookup joins them under the key
            // "EmployeeID".
            this.RegisterControl("EmployeeID", multiLookup);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeeID));
            this.multiLookup = new MultiLookUpEditCtrl();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.multiLookup);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Size = new Size(369, 63);
            // 
            // multiLookup
            // 
            this.multiLookup.BackColor = Color.Transparent;
            this.multiLookup.ConstObjectType = SystemObjectTypes.Employees;
            resources.ApplyResources(this.multiLookup, "multiLookup");
            this.multiLookup.MinimumSize = new Size(0, 23);
            this.multiLookup.Name = "multiLookup";
            this.multiLookup.ReadOnly = true;
            this.multiLookup.Value = 0L;
            this.multiLookup.VirtualMappingName = "ID";
            this.multiLookup.VirtualMode = true;
            this.multiLookup.VirtualModeCaption = "";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.multiLookup;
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
            // EmployeeID
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "EmployeeID";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
