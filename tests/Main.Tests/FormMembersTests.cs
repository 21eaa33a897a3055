using System;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Main.Tests
{
    public partial class MainTests
    {
        // Forms whose own code uses a member of their list's rows. The forms are built as the plug-in builds them,
        // before the session (in it their constructors end at the licence check of the icon list fill), and get their list in
        // the session as its Open leaves it (the fill begins with the licence check), with the rows' values. The components
        // tree reads the quantity and the source component under the names the component has; the linked files grid
        // shows the link's external state, which the object holds with no property definition; the linked collections
        // grid shows the collection's dimensions, written on the link for it. None ends in a NullReferenceException, the
        // files grid not even in its constructor (its toolbar's ids are set where declared, before the base builds the toolbar).
        [Fact]
        public void FormsOpenOnTheirListsWithTheMembersTheirCodeUses()
        {
            IExtensibleForms main = PlugIn();
            const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;
            T Active<T>(T list, params object[] fields) where T : DataObjectList
            {
                typeof(BizObjectList).GetField("_isActive", Members).SetValue(Stored(list, fields), true);
                return list;
            }
            DataViewForm Build<TForm>() => (DataViewForm)main.GetNewForm(typeof(TForm).FullName);
            IDataColumn[] Columns(DataViewForm form) => Enumerable.Range(0, form.DataControl.Columns.Count).Select(i => form.DataControl.Columns[i]).ToArray();
            DataViewForm files = Build<LinkedFilesGridForm>(), tree = Build<ComponentsTreeForm>(), collections = Build<LinkedCollectionsGridForm>();

            InSession(() =>
            {
                files.DataSource = Active(new LinkedFiles(), "ID", 100031L, "FileName", "a.txt");
                IDataColumn state = Assert.Single(Columns(files), column => column.Name == "ExternalState");
                BizObject file = files.DataSource[0];
                ((IFile)file).ExternalState = ExternalFileState.NotFound;
                Assert.Equal((ColumnEditorStyle.Integer, (long)ExternalFileState.NotFound), (state.EditorStyle, file["ExternalState"].AsLongInt));

                tree.DataSource = Active(new Components(), "ID", 100032L, "Quantity", 2d, "SourceComponentID", 100033L);
                IDataColumn quantity = Assert.Single(Columns(tree), column => column.Name == "Quantity");
                Assert.Equal(((string)(Translate)"Fenvolin_Main_Amount", 2d), (quantity.Caption, tree.DataSource[0]["Quantity"].AsDouble));
                ((IPlugInDataForm)tree).SelectedItems = new[] { tree.DataSource[0] };
                var cancelInheritance = (IBarCommand)((IBarManager)tree).BarCommands[new Guid("{70834647-AD8C-4864-85F3-1D641AE0A7AC}")];
                object action = cancelInheritance.GetType().GetProperty("Action", Members).GetValue(cancelInheritance);
                action.GetType().GetMethod("Update").Invoke(action, null);
                Assert.True(cancelInheritance.Enabled);

                collections.DataSource = Active(new LinkedComponentCollections(), "ID", 100034L, "CollectionName", "Frame");
                Assert.Equal(new[] { "LinkTypeID", "CollectionName", "CollectionNumber", "CollectionMarking", "CollectionLength", "CollectionWidth",
                    "CollectionHeight", "CollectionDiameter", "CollectionValue", "Comment" }, Columns(collections).Select(column => column.Name));
                Assert.Equal(("Frame", true), (collections.DataSource[0]["CollectionName"].AsString, collections.DataSource[0]["CollectionLength"].IsNull));
            });
        }

        // The component's linked files grid: pressing its inheritance toggle shows it pressed on the toolbar, as the list it
        // then asks for (the fetch needs the database) is the inherited one.
        [Fact]
        public void ComponentLinkedFilesGrid_ShowsItsInheritanceTogglePressedOnceSwitchedOn()
        {
            var form = (DataViewForm)PlugIn().GetNewForm(typeof(ComponentLinkedFilesGridForm).FullName);
            var toggle = (IButtonBarCommand)((IBarManager)form).BarCommands[new Guid("{0C608867-F1DF-43fb-BFF6-80763A8CA03F}")];
            var item = (DevExpress.XtraBars.BarButtonItem)toggle.GetType().GetProperty("BarItem", ListMembers).GetValue(toggle);
            object action = toggle.GetType().GetProperty("Action", ListMembers).GetValue(toggle);

            InSession(() =>
            {
                form.DataSource = Stored(new LinkedFiles(), "ID", 100035L, "FileName", "a.txt");
                ((IPlugInForm)form).FormParams["ComponentID"].AsLongInt = 100036L;
                Record.Exception(() => action.GetType().GetMethod("Execute", Type.EmptyTypes).Invoke(action, null));
            });
            Assert.Equal((true, true), (toggle.Checked, item.Down));
        }

        // The linked collections grid adds a set for a component given by LinkedComponentID alone, or by an ObjectID of no
        // object: the nomenclature is then asked for in the components picker, whose building ends at the licence check.
        [Fact]
        public void LinkedCollectionsGrid_AddingASetWithoutAComponentObject_AsksForTheNomenclature()
        {
            var grid = PlugIn().GetNewForm(typeof(LinkedCollectionsGridForm).FullName);
            grid.FormParams["LinkedComponentID"].AsLongInt = 100037L;
            string AddSet()
            {
                Exception end = null;
                InSession(() => end = Record.Exception(() => typeof(LinkedCollectionsGridForm).GetMethod("AddCollection_ActionExecute", ListMembers)
                    .Invoke(grid, new object[] { null, null })));
                return end?.ToString() ?? "";
            }
            Assert.Contains("LinkedCollectionsGridForm.GetNomenclatureId", AddSet());
            grid.FormParams["ObjectID"].AsLongInt = 100038L;
            Assert.Contains("LinkedCollectionsGridForm.GetNomenclatureId", AddSet());
        }
    }
}
