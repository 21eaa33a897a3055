using System;
using System.Data;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.DragDrop;
using Zenvidex.Fenvolin.Forms;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Main.Tests
{
    public partial class MainTests
    {
        // A catalogue folder as the link handler sees it: the folder selected, new rows taking the item's ID.
        private sealed class FolderLink : BizObject
        {
            public FolderLink() { ID = new LongProperty(this); }
            public FolderLink(BizObjectList owner) : this() { SetOwner(owner); }

            [PropertyRole(PropertyRole.ID)]
            [PropertyAccess(PropertyAccess.InsertEdit)]
            public LongProperty ID { get; private set; }
        }

        private sealed class FolderLinks : BizObjectList<FolderLink>, IMultiArrangedObjects
        {
            public FolderLinks(Zenvidex.Fenvolin.Data.Application app) { SetCreateParams(app, null); }
            protected override BizObject CreateBizObject(int index) => new FolderLink(this);
            protected override void OpenInternal() { }
            protected override void CloseInternal() => ClearItems();
            public long CurrentFolderId => 7;
            public long FolderRootId => 7;
            public bool FullPath => false;
            public string[] GetFolderFieldsName() => new string[0];
            public BizObject AddReference(long objectId) => throw new NotSupportedException();
            public void DeleteReferences(IMultiArrangedObject[] objects, Func<IMultiArrangedObject, Exception, bool> errorHandler) => throw new NotSupportedException();
        }

        // Linking dragged rows that hold item IDs into a catalogue folder skips the items the folder already holds,
        // by the item's ID and not by the dragged row's own: item 100081 is in the folder, and row 100081 holds item 100082.
        [Fact]
        public void LinkingItemsIntoAFolder_SkipsTheItemsItAlreadyHolds()
        {
            PlugIn();
            InSession(() =>
            {
                var app = Application.CurrentInstance;

                var drag = new DataSet();
                DataTable header = drag.Tables.Add("Header");
                foreach (string column in new[] { "Name", "Caption", "Description", "DefType", "PropertyRole", "ObjectType" })
                    header.Columns.Add(column);
                header.Rows.Add("ID", "", "", (int)PropertyType.Integer, (int)PropertyRole.ID, null);
                header.Rows.Add("NomenclatureID", "", "", (int)PropertyType.Integer, (int)PropertyRole.Default, null);
                DataTable data = drag.Tables.Add("Data");
                data.Columns.Add("ID", typeof(long));
                data.Columns.Add("NomenclatureID", typeof(long));
                data.Rows.Add(100071L, 100081L);
                data.Rows.Add(100081L, 100082L);

                var target = new FolderLinks(app);
                Assert.True(new PriteriaIntoPriteriaCatalog().Execute(new DragContext { DataSource = target, DataApplication = app }, DragObject.LoadFromObject(app, drag)));
                Assert.Equal(new[] { 100082L }, target.Cast<BizObject>().Select(row => row["ID"].AsLongInt));
            });
        }
    }
}
