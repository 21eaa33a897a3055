/*
 * Lists the groups of one ribbon tab in a grid. RibbonTabGroupsForm is the shell, with
 * RibbonTabGroupsGridForm as its master. The grid reads RibbonTabId from its form parameters,
 * loads that tab's groups, shows Name and UID columns and opens RibbonTabGroupEditForm to edit a
 * row.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_MainTabGroupsForm_MainTabGroups")]
    [MasterForm(typeof(RibbonTabGroupsGridForm))]
    public class RibbonTabGroupsForm : PlugInForm
	{
        public RibbonTabGroupsForm(IExtensibleApplication app)
            : base(app)
		{
        }
    }

    [Caption("Fenvolin_Main_MainTabGroupsForm_MainTabGroups")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class RibbonTabGroupsGridForm : DataViewForm
    {
        public RibbonTabGroupsGridForm(IExtensibleApplication app)
            : base(app)
		{
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);

            this.EditFormType = typeof(RibbonTabGroupEditForm);

            RibbonTabGroups bizObjectCollection = (RibbonTabGroups)bizObjectList;
            base.AddColumn(bizObjectCollection.Name);
            base.AddColumn(bizObjectCollection.UID);
        }

        protected override BizObjectList GetDataSource()
        {
            // When RibbonTabId is not assigned, the grid gets null instead of a group list.
            // RibbonTabsForm names that parameter in its detail mapping.
            if (!FormParams.NotAssigned("RibbonTabId"))
                return this.DataApplication.Configuration.MainTabGroups(FormParams["RibbonTabId"].AsLongInt);
            else
                return null;
        }
    }
}
