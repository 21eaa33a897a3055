/*
 * Loads one component by its ID in a single query, together with its owning collection, the
 * component it was taken from and that source component's collection with its link-type details.
 * Created sets the stored procedure names used for update and refresh, and BuildQuery builds the
 * select and gives refresh its own copy of it. Deleting is never allowed. Inserting is allowed
 * only while CreateNew runs: it closes the list and raises the flag just around AddNew, and lowers
 * it in a finally block so later inserts are refused even if AddNew throws.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.QB.Schema.Views;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.Tools;

    [Caption("Fenvolin_Components")]
    [Param("ID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    public sealed class SingleComponents : BaseComponents<SingleComponent>, ICreateSingleObject
    {
        /// <summary>
        /// Read by CanInsert; it is true only inside CreateNew, between the flag being set and the
        /// finally block.
        /// </summary>
        private Boolean _createNewSingleObject;

        protected override void Created()
        {
            base.Created();
            UpdateSQL = "ApplyComponentTypeAndKurilka";
            RefreshSQL = "ReadComponentWithInfo";
        }

        protected override void BuildQuery()
        {
            SelectQuery q = SqlQuery.CreateSelectQuery();

            var cm = q.From.AddView<QB.Schema.Views.Components>("cm");
            var owner = q.From.AddView<QB.Schema.Views.ComponentCollections>("owner");
            var source = q.From.AddView<QB.Schema.Views.Components>("source");
            var kurilkaCollection = q.From.AddView<QB.Schema.Views.ComponentCollections>("kurilkaCollection");

            // The owner is an inner join, so a component whose OwnerID matches no collection
            // returns no row. The source and its collection are left joins, so a component with no
            // source still loads, with every Kurilka and LinkType column null.
            q.Joins.Add(cm.InnerJoin(owner).On(cm.OwnerID.EqualTo(owner.ID))
                .LeftJoin(source).On(cm.SourceComponentID.EqualTo(source.ID))
                .LeftJoin(kurilkaCollection).On(source.OwnerID.EqualTo(kurilkaCollection.ID))
            );

            q.Columns.AddAllColumns(cm);
            q.Columns.Add(owner.Notation, "ComponentCollectionNotation");
            q.Columns.Add(owner.Name, "ComponentCollectionName");
            q.Columns.Add(owner.NomenclatureID, "ComponentCollectionNomenclatureID");
            q.Columns.Add(owner.NomenclatureNotation, "ComponentCollectionNomenclatureNotation");
            q.Columns.Add(owner.NomenclatureName, "ComponentCollectionNomenclatureName");

            q.Columns.Add(source.NomenclatureID, "KurilkaNomenclatureID");
            q.Columns.Add(source.NomenclatureNotation, "KurilkaNomenclatureNotation");
            q.Columns.Add(source.NomenclatureName, "KurilkaNomenclatureName");
            q.Columns.Add(source.Number, "KurilkaNumber");

            // These columns, including the LinkType ones, come from the source component's
            // collection, not from the component's own owner.
            q.Columns.Add(kurilkaCollection.ID, "KurilkaComponentCollectionID");
            q.Columns.Add(kurilkaCollection.Notation, "KurilkaComponentCollectionNotation");
            q.Columns.Add(kurilkaCollection.Name, "KurilkaComponentCollectionName");
            q.Columns.Add(kurilkaCollection.LinkTypeID, "LinkTypeID");
            q.Columns.Add(kurilkaCollection.LinkTypeUID, "LinkTypeUID");
            q.Columns.Add(kurilkaCollection.LinkTypeNotation, "LinkTypeNotation");
            q.Columns.Add(kurilkaCollection.LinkTypeComment, "LinkTypeComment");
            q.Columns.Add(kurilkaCollection.NomenclatureID, "KurilkaCollectionNomenclatureID");
            q.Columns.Add(kurilkaCollection.NomenclatureNotation, "KurilkaCollectionNomenclatureNotation");
            q.Columns.Add(kurilkaCollection.NomenclatureName, "KurilkaCollectionNomenclatureName");

            // Filters to the single component whose ID equals the ID parameter declared on the
            // class.
            q.Where.EqualTo(cm.ID, q.Parameters.Add("ID", PropertyType.LongInt));

            this.SelectSqlQuery = q.Owner.MainQuery;
            // Refresh runs a separate copy of the same select, so it reloads the same joined
            // columns.
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
        }

        public override Boolean CanDelete { get { return false; } }
        public override Boolean CanInsert { get { return this._createNewSingleObject; } }

        BizObject ICreateSingleObject.CreateNew()
        {
            // Closes any loaded data before the new item is added.
            this.Close();

            try
            {
                this._createNewSingleObject = true;
                return this.AddNew();
            }
            finally
            {
                // Always resets the flag, whether AddNew returns or throws.
                this._createNewSingleObject = false;
            }
        }
    }
}
