using System;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;

namespace Main.Tests
{
    public partial class MainTests
    {
        // The data forms' own commands have the ids of ButtonConst, which the forms' DisableCommand attributes, their
        // lookups, removals and toolbar places name (and the ids a form removes by a constant of its own follow them).
        // The forms are built without a session, as the plug-in builds them; the plain queries list has every one of
        // these commands, and each form below lacks exactly those it disables or removes.
        [Fact]
        public void DataFormCommands_HaveTheIdsTheFormsDisableFindRemoveAndPlaceBy()
        {
            IExtensibleForms app = PlugIn();
            IBarManager Build(Type type) => (IBarManager)app.GetNewForm(type.FullName);
            IBarManager queries = Build(typeof(QueriesGridForm));
            void Lacks(Type type, params string[] ids)
            {
                IBarManager form = Build(type);
                Assert.Equal(ids, ids.Where(id => queries.BarCommands[id] != null && form.BarCommands[id] == null));
            }
            Guid? Next(IBarManager form, string id) => Enumerable.Range(0, form.MainToolBar.Count)
                .Select(i => form.MainToolBar[i].ItemId).SkipWhile(i => i != new Guid(id)).Skip(1).Cast<Guid?>().FirstOrDefault();

            // Disabled by the forms' attributes.
            Lacks(typeof(QueriesDialogGridForm), ButtonConst.Execute, ButtonConst.CreateNew, ButtonConst.SaveOpenFormsQuery,
                ButtonConst.StoredFilters, ButtonConst.Print, ButtonConst.Delete);
            Lacks(typeof(ConnectionsGridForm), ButtonConst.Filter, ButtonConst.Print, ButtonConst.Delete, ButtonConst.CreateNew);
            // Disabled by attributes, and New removed.
            Lacks(typeof(EmployeeReportsGridForm), ButtonConst.Print, ButtonConst.CreateReport, ButtonConst.CreateNew);
            // Removed after the toolbar is built.
            Lacks(typeof(OwnerHierarchyTreeForm), ButtonConst.Apply, ButtonConst.Cancel);
            Lacks(typeof(RegistrationCardTurnoverGridForm), ButtonConst.Apply, ButtonConst.Cancel);
            Lacks(typeof(ObjectDependenciesTreeForm), ButtonConst.Properties);
            Lacks(typeof(DependentCalculatedDocumentsGridForm), ButtonConst.Delete);
            Lacks(typeof(EventDetailsGridForm), ButtonConst.CreateNew, ButtonConst.Delete);
            foreach (Type type in new[] { typeof(BasePlannedStepsGridForm), typeof(BasePlannedMaterialResourcesGridForm), typeof(DependentFinishedLabourResourcesGridForm) })
                Lacks(type, ButtonConst.CreateNew, ButtonConst.Refresh);

            // Found: the dependencies list gives its Properties command a tooltip of its own.
            IBarManager dependencies = Build(typeof(ObjectDependenciesGridForm));
            Assert.NotEqual(queries.BarCommands[ButtonConst.Properties].ToolTip, dependencies.BarCommands[ButtonConst.Properties].ToolTip);

            // Placed: Properties before Delete, and the move buttons of the linked collections before Refresh.
            Assert.Equal(new Guid(ButtonConst.Delete), Next(queries, ButtonConst.Properties));
            Assert.Equal(new Guid(ButtonConst.Refresh), Next(Build(typeof(LinkedCollectionsGridForm)), ButtonConst.MoveDown));
        }
    }
}
