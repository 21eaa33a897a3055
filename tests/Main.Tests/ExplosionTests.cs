using System;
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
        // A component's linked objects as the list's Open leaves it (its fill begins with the licence check): each
        // row's name and comment are read from their own columns.
        [Fact]
        public void LinkedObjects_ReadEachRowsNameAndCommentFromTheirOwnColumns()
        {
            PlugIn();
            var list = (DataObjectList)Activator.CreateInstance(typeof(QueriesForm).Assembly.GetType("Zenvidex.Fenvolin.Main.Explosion.LinkedObjects"),
                Application.CurrentInstance, 100071L);
            BizObject row = Filled(list, "ID", 100072L, "Name", "Bolt M6", "Comment", "spare part")[0];
            Assert.Equal(("Bolt M6", "spare part"), (row["Name"].AsString, row["Comment"].AsString));
        }

        // The where-used list of an object, as its grid opens it: its query is built in the session (its fill begins with the
        // licence check). The object's own dependencies and those of its owned objects are both listed, under the column
        // names its rows read.
        [Fact]
        public void WhereUsedList_BuildsItsQueryUnderTheNamesItsRowsRead()
        {
            PlugIn();
            InSession(() =>
            {
                var list = (DataObjectList)Activator.CreateInstance(typeof(QueriesForm).Assembly.GetType("Zenvidex.Fenvolin.Main.WhereUsedItems"),
                    Application.CurrentInstance, 100091L);
                list.Prepare();
                string sql = (string)typeof(DataObjectList).GetProperty("SelectSQL", ListMembers).GetValue(list);
                Assert.Contains("UNION ALL", sql);
                Assert.All(new[] { "ObjectName", "ObjectNotation", "ObjectTypeName", "ImageIndex" }, name => Assert.Contains("AS [" + name + "]", sql));
            });
        }

        // The inheritance grid is the master of the component inheritance form, whose one parameter is ComponentID: opened
        // with it, the grid fetches that component's inheritance list, which needs the database.
        [Fact]
        public void ComponentInheritanceGrid_FetchesTheInheritanceOfItsDetailFormsComponent()
        {
            IExtensibleForms main = PlugIn();
            IPlugInForm grid = main.GetNewForm(typeof(ComponentInheritanceGridForm).FullName);
            var formParams = new PlugInFormParams();
            formParams["ComponentID"].AsLongInt = 100081L;
            Exception end = Record.Exception(() => grid.OpenForm(formParams))?.GetBaseException();
            Assert.IsType<NotConnectedException>(end);
        }
    }
}
