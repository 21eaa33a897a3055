using System;
using Xunit;
using Zenvidex.Fenvolin.Data;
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

    }
}
