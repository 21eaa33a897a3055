/*
 * Builds the queries that load a flat list of components: either all components of one collection
 * or a single chosen component, each with the component it was taken from and that source's
 * collection. A recursive CTE is stored in a temp table and walks each component's chain of source
 * components. Correlated subqueries over that table fill in quantity, measure and comment. The
 * constructor stores the collection and component IDs in Params, and BuildQuery reads them to
 * choose filters and to decide which prepared query becomes the select query. The typed
 * PropertyDef getters expose the source columns under the aliases BuildQuery assigns.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using C = Zenvidex.Fenvolin.Constants;
using Q = Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// Состав(списочный).
    /// </summary>
    [Param(PropertyName.CollectionID, ParamType.LongInt, -1)]
    [Caption("Fenvolin_Components")]
    [Param(PropertyName.ComponentID, ParamType.LongInt, -1)]
    internal sealed class Components : BaseComponents<Component>
    {
        /// <summary>
        /// A positive ownerId limits loading to that collection's components. A positive
        /// componentId makes BuildQuery load and refresh only that one component. Values of zero or
        /// less leave the matching filter off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Components(Data.Application app, long ownerId, long componentId)
        {
            {
                SetCreateParams(app, null);
                Params[PropertyName.CollectionID].AsLongInt = ownerId;
                Params[PropertyName.ComponentID].AsLongInt = componentId;
            }
        }

        #region Public PropertyDefs...
        /// <summary>
        /// Each getter looks up its definition by name in PropertyDefs, using the same names that
        /// BuildQuery gives as column aliases, so a name changed in one place must be changed in
        /// the other.
        /// </summary>
        public PropertyDef SourceComponentID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceComponentID]; }
        }

        public PropertyDef SourceComponentNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceComponentNumber]; }
        }

        public PropertyDef SourceNomenclatureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceNomenclatureID]; }
        }

        public PropertyDef SourceNomenclatureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceNomenclatureNotation]; }
        }

        public PropertyDef SourceNomenclatureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceNomenclatureName]; }
        }

        public PropertyDef SourceCollectionID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceCollectionID]; }
        }

        public PropertyDef SourceCollectionNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceCollectionNotation]; }
        }

        public PropertyDef SourceCollectionName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceCollectionName]; }
        }

        /// <summary>
        /// The SourceOwner* definitions describe the nomenclature of the collection that owns the
        /// source component, not the nomenclature of the source component itself.
        /// </summary>
        public PropertyDef SourceOwnerNomenclatureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceOwnerNomenclatureID]; }
        }

        public PropertyDef SourceOwnerNomenclatureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceOwnerNomenclatureNotation]; }
        }

        public PropertyDef SourceOwnerNomenclatureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceOwnerNomenclatureName]; }
        }

        /// <summary>
        /// The SourceLinkType* definitions carry the link type of the source component, read
        /// through the left join on it, so they are null when a component has no source.
        /// </summary>
        public PropertyDef SourceLinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceLinkTypeID]; }
        }

        public PropertyDef SourceLinkTypeNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceLinkTypeNotation]; }
        }

        public PropertyDef SourceLinkTypeComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceLinkTypeComment]; }
        }

        public PropertyDef SourceLinkTypeUID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs[PropertyName.SourceLinkTypeUID]; }
        }
        #endregion

        #region Protected Methods...
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();
            SqlQuery selectSqlQuery = new SqlQuery();
            // The CollectionID parameter is declared only when a collection is chosen. The later
            // OwnerID filters read this parameter, so all three checks must use the same test.
            if (Params[PropertyName.CollectionID].AsLongInt > 0)
            {
                selectSqlQuery.Parameters.Add(PropertyName.CollectionID, PropertyType.GUID);
            }
            // The temp table holds one row per level of every component's source chain, so the
            // five subqueries below read stored rows rather than each repeating the recursion.
            TempTable resultsTable = selectSqlQuery.TempTables.Add(C.Regular.Temps.Results);
            SelectQuery selectResults = resultsTable.CreateQuery();
            resultsTable.Add(selectResults);
            Cte withResults = resultsTable.With.Add(C.Regular.Temps.Results);
            // Anchor rows make each component level 0 of its own chain. RowIndex keeps that
            // component's ID so every deeper level can be traced back to the component it belongs
            // to.
            CteQueryDef startQuery = withResults.CreateQueryDef();
            withResults.Add(startQuery);
            var view = startQuery.From.AddView<Q.Views.Components>(C.Res.Views.Components.Name);
            startQuery.Columns.Add(view.ID, PropertyName.RowIndex);
            startQuery.Columns.Add(view.ID);
            startQuery.Columns.Add(view.SourceComponentID);
            // The constant 0 makes the component itself the lowest TreeLevel of its chain, which
            // is the level the subqueries look at first.
            startQuery.Columns.Add(0, PropertyName.TreeLevel);
            startQuery.Columns.Add(view.Quantity);
            startQuery.Columns.Add(view.MeasureID);
            startQuery.Columns.Add(view.MeasureNotation);
            startQuery.Columns.Add(view.MeasureName);
            startQuery.Columns.Add(view.Comment);
            // With a collection chosen, only its components start chains. The recursive step has
            // no owner filter, so source components are still followed into other collections.
            if (Params[PropertyName.CollectionID].AsLongInt > 0)
            {
                startQuery.Where.EqualTo(view.OwnerID, selectSqlQuery.Parameters[PropertyName.CollectionID]);
            }
            // The recursive step joins, for each chain row, the component that row names as its
            // source, carrying RowIndex unchanged and adding one to TreeLevel. Example: if A has
            // source B and B has source C, the rows are (A,A,0), (A,B,1), (A,C,2) as (RowIndex,
            // ID, TreeLevel). The walk ends at a row whose SourceComponentID matches no component
            // ID, including a null one.
            CteQueryDef recursiveQuery = withResults.CreateQueryDef();
            var recursiveView = recursiveQuery.From.AddView<Q.Views.Components>(C.Res.Views.Components.Name);
            var results = recursiveQuery.From.AddCte(withResults, C.Regular.Aliases.Parent);
            recursiveQuery.Joins.Add(recursiveView.InnerJoin(results, new Condition().EqualTo(results.Columns[PropertyName.SourceComponentID], recursiveView.ID)));
            recursiveQuery.Columns.Add(results.Columns[PropertyName.RowIndex]);
            recursiveQuery.Columns.Add(recursiveView.ID);
            recursiveQuery.Columns.Add(recursiveView.SourceComponentID);
            recursiveQuery.Columns.Add((Expression)(results.Columns[PropertyName.TreeLevel] + 1));
            recursiveQuery.Columns.Add(recursiveView.Quantity);
            recursiveQuery.Columns.Add(recursiveView.MeasureID);
            recursiveQuery.Columns.Add(recursiveView.MeasureNotation);
            recursiveQuery.Columns.Add(recursiveView.MeasureName);
            recursiveQuery.Columns.Add(recursiveView.Comment);
            // UNION ALL keeps every level's row without deduplication, so each chain keeps all of
            // its levels.
            withResults.Add(recursiveQuery, global::Zenvidex.Fenvolin.QB.UnionType.UnionAll);
            {
                // Every CTE column is copied into the temp table's select, so the table has the
                // same column names that the indexes and subqueries look up.
                foreach (SourceColumn item in selectResults.From.AddCte(withResults, C.Regular.Temps.Results).Columns)
                {
                    selectResults.Columns.Add(item);
                }
            }
            // A component ID can appear in several rows, one for each chain that passes through
            // it.
            resultsTable.Indexes.Add(C.Regular.Indexes.ResultsID, false, resultsTable.Columns[PropertyName.ID]);
            resultsTable.Indexes.Add(C.Regular.Indexes.ResultsTreeLevel, false, resultsTable.Columns[PropertyName.TreeLevel]);
            SelectQuery selectQuery = selectSqlQuery.CreateQuery();
            selectSqlQuery.Add(selectQuery);
            var viewComponents = selectQuery.From.AddView<Q.Views.Components>(C.Res.Views.Components.Name);
            var viewComponentCollections = selectQuery.From.AddView<Q.Views.ComponentCollections>(C.Regular.Aliases.Collections);
            var viewSourceComponents = selectQuery.From.AddView<Q.Views.Components>(C.Regular.Aliases.SourceComponents);
            var viewSourceComponentCollections = selectQuery.From.AddView<Q.Views.ComponentCollections>(C.Regular.Aliases.SourceCollections);
            var joins = selectQuery.Joins;
            // The collection join is inner, so a component whose OwnerID matches no collection is
            // dropped. The source joins are left joins, so a component without a source keeps its
            // row, with null Source* columns.
            joins.Add(viewComponents.InnerJoin(viewComponentCollections, new Condition().EqualTo(viewComponents.OwnerID, viewComponentCollections.ID))
                .LeftJoin(viewSourceComponents, new Condition().EqualTo(viewComponents.SourceComponentID, viewSourceComponents.ID))
                .LeftJoin(viewSourceComponentCollections, new Condition().EqualTo(viewSourceComponents.OwnerID, viewSourceComponentCollections.ID)));
            selectQuery.Columns.Add(viewComponents.ID);
            selectQuery.Columns.Add(viewComponents.OwnerID);
            selectQuery.Columns.Add(viewComponents.ParentID);
            selectQuery.Columns.Add(viewComponents.TreeLevel);
            selectQuery.Columns.Add(viewComponents.SortOrder);
            selectQuery.Columns.Add(viewComponents.FullPath);
            selectQuery.Columns.Add(viewComponents.Number);
            selectQuery.Columns.Add(viewComponents.NomenclatureID);
            selectQuery.Columns.Add(viewComponents.NomenclatureNotation);
            selectQuery.Columns.Add(viewComponents.NomenclatureName);
            selectQuery.Columns.Add(viewComponents.LinkTypeID);
            selectQuery.Columns.Add(viewComponents.LinkTypeNotation);
            selectQuery.Columns.Add(viewComponents.LinkTypeComment);
            selectQuery.Columns.Add(viewComponents.LinkTypeUID);
            selectQuery.Columns.Add(viewComponents.ImageIndex);
            // Collection columns get Collection* aliases and source columns get Source* aliases,
            // because the same views are joined twice and their column names would otherwise
            // collide.
            selectQuery.Columns.Add(viewComponentCollections.ID, PropertyName.CollectionID);
            selectQuery.Columns.Add(viewComponentCollections.Notation, PropertyName.CollectionNotation);
            selectQuery.Columns.Add(viewComponentCollections.Name, PropertyName.CollectionName);
            selectQuery.Columns.Add(viewComponentCollections.NomenclatureID, PropertyName.CollectionNomenclatureID);
            selectQuery.Columns.Add(viewComponentCollections.NomenclatureNotation, PropertyName.CollectionNomenclatureNotation);
            selectQuery.Columns.Add(viewComponentCollections.NomenclatureName, PropertyName.CollectionNomenclatureName);
            selectQuery.Columns.Add(viewComponents.SourceComponentID);
            selectQuery.Columns.Add(viewSourceComponents.Number, PropertyName.SourceComponentNumber);
            selectQuery.Columns.Add(viewSourceComponents.LinkTypeID, PropertyName.SourceLinkTypeID);
            selectQuery.Columns.Add(viewSourceComponents.LinkTypeUID, PropertyName.SourceLinkTypeUID);
            selectQuery.Columns.Add(viewSourceComponents.LinkTypeNotation, PropertyName.SourceLinkTypeNotation);
            selectQuery.Columns.Add(viewSourceComponents.LinkTypeComment, PropertyName.SourceLinkTypeComment);
            selectQuery.Columns.Add(viewSourceComponents.NomenclatureID, PropertyName.SourceNomenclatureID);
            selectQuery.Columns.Add(viewSourceComponents.NomenclatureNotation, PropertyName.SourceNomenclatureNotation);
            selectQuery.Columns.Add(viewSourceComponents.NomenclatureName, PropertyName.SourceNomenclatureName);
            selectQuery.Columns.Add(viewSourceComponentCollections.ID, PropertyName.SourceCollectionID);
            selectQuery.Columns.Add(viewSourceComponentCollections.Notation, PropertyName.SourceCollectionNotation);
            selectQuery.Columns.Add(viewSourceComponentCollections.Name, PropertyName.SourceCollectionName);
            selectQuery.Columns.Add(viewSourceComponentCollections.NomenclatureID, PropertyName.SourceOwnerNomenclatureID);
            selectQuery.Columns.Add(viewSourceComponentCollections.NomenclatureNotation, PropertyName.SourceOwnerNomenclatureNotation);
            selectQuery.Columns.Add(viewSourceComponentCollections.NomenclatureName, PropertyName.SourceOwnerNomenclatureName);
            // Each subquery reads the chain rows of the current component (RowIndex equal to its
            // ID), skips levels where the value is null, and keeps one row by TreeLevel order.
            // Example: A has no quantity, its source B has 5 and B's source C has 3, so levels 1
            // and 2 qualify and level 1 gives 5. A component whose whole chain has no quantity
            // gets null.
            var quantityQuery = selectQuery.CreateSubQuery();
            var quantitySource = quantityQuery.From.AddTempTable(resultsTable, C.Regular.Aliases.Chain);
            quantityQuery.Columns.Add(quantitySource.Columns[PropertyName.Quantity]);
            quantityQuery.Where.EqualTo(quantitySource.Columns[PropertyName.RowIndex], viewComponents.ID);
            quantityQuery.Where.IsNotNull(quantitySource.Columns[PropertyName.Quantity]);
            quantityQuery.SetTop(1, TopType.Records);
            quantityQuery.OrderBy.Add(quantitySource.Columns[PropertyName.TreeLevel]);
            var measureIdQuery = selectQuery.CreateSubQuery();
            var measureIdSource = measureIdQuery.From.AddTempTable(resultsTable, C.Regular.Aliases.Chain);
            measureIdQuery.Columns.Add(measureIdSource.Columns[PropertyName.MeasureID]);
            measureIdQuery.Where.EqualTo(measureIdSource.Columns[PropertyName.RowIndex], viewComponents.ID);
            measureIdQuery.Where.IsNotNull(measureIdSource.Columns[PropertyName.MeasureID]);
            measureIdQuery.SetTop(1, TopType.Records);
            measureIdQuery.OrderBy.Add(measureIdSource.Columns[PropertyName.TreeLevel]);
            // Notation and name test MeasureID for null rather than their own column. They are
            // therefore taken from the same level as MeasureID and describe the same measure.
            var measureNotationQuery = selectQuery.CreateSubQuery();
            var measureNotationSource = measureNotationQuery.From.AddTempTable(resultsTable, C.Regular.Aliases.Chain);
            measureNotationQuery.Columns.Add(measureNotationSource.Columns[PropertyName.MeasureNotation]);
            measureNotationQuery.Where.EqualTo(measureNotationSource.Columns[PropertyName.RowIndex], viewComponents.ID);
            measureNotationQuery.Where.IsNotNull(measureNotationSource.Columns[PropertyName.MeasureID]);
            measureNotationQuery.SetTop(1, TopType.Records);
            measureNotationQuery.OrderBy.Add(measureNotationSource.Columns[PropertyName.TreeLevel]);
            var measureNameQuery = selectQuery.CreateSubQuery();
            var measureNameSource = measureNameQuery.From.AddTempTable(resultsTable, C.Regular.Aliases.Chain);
            measureNameQuery.Columns.Add(measureNameSource.Columns[PropertyName.MeasureName]);
            measureNameQuery.Where.EqualTo(measureNameSource.Columns[PropertyName.RowIndex], viewComponents.ID);
            measureNameQuery.Where.IsNotNull(measureNameSource.Columns[PropertyName.MeasureID]);
            measureNameQuery.SetTop(1, TopType.Records);
            measureNameQuery.OrderBy.Add(measureNameSource.Columns[PropertyName.TreeLevel]);
            // The comment is resolved on its own, so it can come from a different level than the
            // quantity or the measure.
            var commentQuery = selectQuery.CreateSubQuery();
            var commentSource = commentQuery.From.AddTempTable(resultsTable, C.Regular.Aliases.Chain);
            commentQuery.Columns.Add(commentSource.Columns[PropertyName.Comment]);
            commentQuery.Where.EqualTo(commentSource.Columns[PropertyName.RowIndex], viewComponents.ID);
            commentQuery.Where.IsNotNull(commentSource.Columns[PropertyName.Comment]);
            commentQuery.SetTop(1, TopType.Records);
            commentQuery.OrderBy.Add(commentSource.Columns[PropertyName.TreeLevel]);
            selectQuery.Columns.Add((Expression)quantityQuery, PropertyName.Quantity);
            selectQuery.Columns.Add((Expression)measureIdQuery, PropertyName.MeasureID);
            selectQuery.Columns.Add((Expression)measureNotationQuery, PropertyName.MeasureNotation);
            selectQuery.Columns.Add((Expression)measureNameQuery, PropertyName.MeasureName);
            selectQuery.Columns.Add((Expression)commentQuery, PropertyName.Comment);
            // This restricts the final list to the chosen collection, matching the anchor filter
            // used to fill the temp table.
            if (Params[PropertyName.CollectionID].AsLongInt > 0)
            {
                selectQuery.Where.EqualTo(viewComponents.OwnerID, selectQuery.Parameters[PropertyName.CollectionID]);
            }
            // Rows are sorted by depth first, then grouped by parent, then in each parent's stored
            // order.
            selectQuery.OrderBy.Add(viewComponents.TreeLevel);
            selectQuery.OrderBy.Add(viewComponents.ParentID);
            selectQuery.OrderBy.Add(viewComponents.SortOrder);
            // Columns are tagged by role for the consumer of the query: ID as the key, ParentID
            // for child detection, link type notation as the colour value, TreeLevel as depth, and
            // the nomenclature and number columns as caption, hint and sub-caption.
            selectSqlQuery.Columns[PropertyName.ID].PropertyRole = PropertyRole.ID;
            selectSqlQuery.Columns[C.Res.ComponentsColumnName.ParentID].PropertyRole = PropertyRole.Default;
            selectSqlQuery.Columns[C.Res.ComponentsColumnName.LinkTypeNotation].PropertyRole = PropertyRole.ColorValue;
            selectSqlQuery.Columns[C.Res.ComponentsColumnName.ImageIndex].PropertyRole = PropertyRole.ImageIndex;
            selectSqlQuery.Columns[PropertyName.TreeLevel].PropertyRole = PropertyRole.HierarchyLevel;
            selectSqlQuery.Columns[C.Res.ComponentsColumnName.NomenclatureNotation].PropertyRole = PropertyRole.Caption;
            selectSqlQuery.Columns[C.Res.ComponentsColumnName.NomenclatureName].PropertyRole = PropertyRole.HintText;
            selectSqlQuery.Columns[C.Res.ComponentsColumnName.Number].PropertyRole = PropertyRole.SubCaption;
            // The refresh query starts as a copy, so the restrictions below leave selectSqlQuery
            // exactly as built.
            RefreshSqlQuery = selectSqlQuery.Clone();
            // With a component chosen, both the chain anchor and the final select are limited to
            // that component's ID. The select query becomes a copy of this restricted query, so
            // loading and refreshing both return that single component.
            if (Params[PropertyName.ComponentID].AsLongInt > 0)
            {
                // TempTables[0].With[0].FirstQuery is the anchor of the recursive CTE. Where.And
                // adds the ID test to any collection filter already there, so the chain is built
                // only for the one component.
                CteQueryDef startRefreshQuery = RefreshSqlQuery.TempTables[0].With[0].FirstQuery;
                startRefreshQuery.Where.And(new Condition().EqualTo(startRefreshQuery.From[0].Columns[PropertyName.ID], RefreshSqlQuery.Parameters.Add(PropertyName.ComponentID, PropertyType.GUID)));
                RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From[C.Res.Views.Components.Name].Columns[PropertyName.ID], RefreshSqlQuery.Parameters[PropertyName.ComponentID]);
                SelectSqlQuery = RefreshSqlQuery.Clone();
            }
            else
            {
                // Without a chosen component, the refresh query takes an ID parameter and rebuilds
                // the chain and the row for one component by ID. The select query stays the
                // unrestricted one built above.
                CteQueryDef startRefreshQuery = RefreshSqlQuery.TempTables[0].With[0].FirstQuery;
                startRefreshQuery.Where.And(new Condition().EqualTo(startRefreshQuery.From[0].Columns[PropertyName.ID], RefreshSqlQuery.Parameters.Add(PropertyName.ID, PropertyType.GUID)));
                RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From[C.Res.Views.Components.Name].Columns[PropertyName.ID], RefreshSqlQuery.Parameters[PropertyName.ID]);
                SelectSqlQuery = selectSqlQuery;
            }
        }
        #endregion

        #region Public Properties...
        public override bool CanDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Deleting is allowed only when a single component was chosen, and then only if
                // the base class also allows it. A list loaded for a whole collection never allows
                // it.
                return Params[PropertyName.ComponentID].AsLongInt > 0 && base.CanDelete;
            }
        }
        #endregion

        #region Protected Methods...
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override SqlQuery GetPublicQuery()
        {
            return default;
        }
        #endregion
    }
}
