/*
 * Top-level screen that lists all ribbon tabs and shows each tab's groups below it. RibbonTabsForm
 * uses RibbonTabsGridForm as its master and adds RibbonTabGroupsForm as a detail. The detail
 * mapping names RibbonTabId on both sides, and that is the parameter the detail grid's
 * GetDataSource reads to choose which groups to load.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MainForm]
    [Caption("Fenvolin_Main_MainPagesGridForm_MainFormRibbonTabs")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonTabs")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonTabs32")]
    [MasterForm(typeof(RibbonTabsGridForm))]
    public class RibbonTabsForm : PlugInForm
    {
        public RibbonTabsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();

            IPlugInDetailForm detail = AddDetailForm(typeof(RibbonTabGroupsForm).ToString());
            // Clearing first leaves RibbonTabId as the only mapping, whatever the base call set
            // up.
            detail.Mappings.Clear();
            detail.Mappings.Add("RibbonTabId", "RibbonTabId");
        }
    }

    [Caption("Fenvolin_Main_MainPagesGridForm_MainFormRibbonTabs")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class RibbonTabsGridForm : DataViewForm
    {
        public RibbonTabsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            this.EditFormType = typeof(RibbonTabEditForm);
            RibbonTabs bizObjectCollection = ((RibbonTabs)(bizObjectList));

            base.AddColumn(bizObjectCollection.Name);
            base.AddColumn(bizObjectCollection.UID);
        }

        protected override BizObjectList GetDataSource()
        {
            // Unlike the group grid, this source reads no form parameter, so its list is not
            // filtered by any selection.
            return this.DataApplication.Configuration.MainTabs();
        }
    }
}
