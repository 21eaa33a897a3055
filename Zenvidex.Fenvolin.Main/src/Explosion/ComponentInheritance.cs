/*
 * Builds the SQL for a component list that starts at one component and follows SourceComponentID
 * references from row to row through a recursive common table expression, numbering each step with
 * TreeLevel. The constructor stores the starting component ID in the OwnerID parameter, and
 * BuildQuery reads that value into the anchor filter. GetPublicQuery builds the same row shape but
 * picks the starting component through a named SQL parameter instead. Both queries join each found
 * component to its owning collection and, where it has one, to its source component and that
 * component's collection. The typed PropertyDef accessors look up the source columns by their
 * aliases.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using System;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// Declares the OwnerID parameter that the constructor fills in and BuildQuery reads as the
    /// starting component ID.
    /// </summary>
    [Caption("Fenvolin_Main_ComponentInheritance")]
    [Param(CommonParams.OwnerID, ParamType.Integer, -1, PropertyRole.Default)]
    sealed class ComponentInheritance : BaseComponents<Component>
    {
        /// <summary>
        /// Stores ownerId in the OwnerID parameter. BuildQuery later uses that value twice: as the
        /// anchor filter and as a constant OwnerID output column.
        /// </summary>
        public ComponentInheritance(Zenvidex.Fenvolin.Data.Application app, Int64 ownerId)
        {
            SetCreateParams(app, null);
            Params[CommonParams.OwnerID].AsLongInt = ownerId;
        }

        /// <summary>
        /// Each accessor below looks up PropertyDefs by a key equal to a column name or alias
        /// produced by BuildQuery and GetPublicQuery, so an alias and its key have to be changed
        /// together.
        /// </summary>
        public PropertyDef SourceComponentID
        {
            get { return PropertyDefs["SourceComponentID"]; }
        }

        /// <summary>
        /// Matches the alias given to the source component's Number column.
        /// </summary>
        public PropertyDef SourceComponentNumber
        {
            get { return PropertyDefs["SourceComponentNumber"]; }
        }

        public PropertyDef SourceNomenclatureID
        {
            get { return PropertyDefs["SourceNomenclatureID"]; }
        }

        /// <summary>
        /// The SourceNomenclature accessors read the nomenclature columns of the source component
        /// itself.
        /// </summary>
        public PropertyDef SourceNomenclatureNotation
        {
            get { return PropertyDefs["SourceNomenclatureNotation"]; }
        }

        public PropertyDef SourceNomenclatureName
        {
            get { return PropertyDefs["SourceNomenclatureName"]; }
        }

        /// <summary>
        /// The SourceCollection accessors read the collection that owns the source component,
        /// joined through its OwnerID.
        /// </summary>
        public PropertyDef SourceCollectionID
        {
            get { return PropertyDefs["SourceCollectionID"]; }
        }

        public PropertyDef SourceCollectionNotation
        {
            get { return PropertyDefs["SourceCollectionNotation"]; }
        }

        public PropertyDef SourceCollectionName
        {
            get { return PropertyDefs["SourceCollectionName"]; }
        }

        /// <summary>
        /// The SourceOwnerNomenclature accessors read the nomenclature columns of the source
        /// component's collection, not of the source component.
        /// </summary>
        public PropertyDef SourceOwnerNomenclatureID
        {
            get { return PropertyDefs["SourceOwnerNomenclatureID"]; }
        }

        public PropertyDef SourceOwnerNomenclatureNotation
        {
            get { return PropertyDefs["SourceOwnerNomenclatureNotation"]; }
        }

        public PropertyDef SourceOwnerNomenclatureName
        {
            get { return PropertyDefs["SourceOwnerNomenclatureName"]; }
        }

        /// <summary>
        /// The SourceLinkType accessors read the source component's link type; the found
        /// component's own link type comes back through unaliased columns.
        /// </summary>
        public PropertyDef SourceLinkTypeID
        {
            get { return PropertyDefs["SourceLinkTypeID"]; }
        }

        public PropertyDef SourceLinkTypeNotation
        {
            get { return PropertyDefs["SourceLinkTypeNotation"]; }
        }

        public PropertyDef SourceLinkTypeComment
        {
            get { return PropertyDefs["SourceLinkTypeComment"]; }
        }

        public PropertyDef SourceLinkTypeUID
        {
            get { return PropertyDefs["SourceLinkTypeUID"]; }
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();
            // The recursive CTE named children holds ID, SourceComponentID and TreeLevel. Its
            // anchor and recursive parts are combined by UNION ALL, so both must list the same
            // number of columns in the same order.
            SqlQuery query = SqlQuery.CreateWithQuery();
            Cte cte = query.With.Add("children");
            CteQueryDef childrenAnchor = cte.CreateQueryDef();
            QB.Schema.Views.Components components = childrenAnchor.From.AddView<QB.Schema.Views.Components>("cmp");
            childrenAnchor.Columns.Add(components.ID);
            childrenAnchor.Columns.Add(components.SourceComponentID);
            childrenAnchor.Columns.Add(0, "TreeLevel");

            // The anchor is limited to the one component whose ID equals the OwnerID value, and
            // that component starts at TreeLevel 0.
            childrenAnchor.Where.EqualTo(components.ID, Params[CommonParams.OwnerID].AsLongInt);
            cte.Add(childrenAnchor);
            CteQueryDef childrenIteration = cte.CreateQueryDef();
            QB.Schema.Views.Components cmp = childrenIteration.From.AddView<QB.Schema.Views.Components>("cmp");
            CteSource childrenCte = childrenIteration.From.AddCte(cte, "children");
            // Each recursive step joins the previous row's SourceComponentID to a component's ID,
            // so the next row is the component that the previous row names as its source. Example:
            // start at 10, whose source is 7, whose source is 3, which has no source. The CTE
            // yields (10, 7, 0), (7, 3, 1) and (3, null, 2). The null matches no ID, so recursion
            // ends there.
            childrenIteration.Joins.Add(cmp.InnerJoin(childrenCte, new Condition().EqualTo(childrenCte.Columns["SourceComponentID"], cmp.ID)));
            childrenIteration.Columns.Add(cmp.ID);
            childrenIteration.Columns.Add(cmp.SourceComponentID);
            // TreeLevel grows by one per step and gives each row its distance from the starting
            // component.
            childrenIteration.Columns.Add(childrenCte.Columns["TreeLevel"] + 1);
            cte.Add(childrenIteration, UnionType.UnionAll);

            SelectQuery selectRoot = query.FirstQuery;
            // The outer select reads the CTE as child and joins it back to the full Components
            // view to get every display column.
            CteSource childCTE = selectRoot.From.AddCte(cte, "child");
            QB.Schema.Views.Components child = selectRoot.From.AddView<QB.Schema.Views.Components>("cmp");
            QB.Schema.Views.ComponentCollections childnomenclature = selectRoot.From.AddView<QB.Schema.Views.ComponentCollections>("childnomenclature");
            QB.Schema.Views.Components sourceChild = selectRoot.From.AddView<QB.Schema.Views.Components>("src_cmp");
            QB.Schema.Views.ComponentCollections sourceChildnomenclature = selectRoot.From.AddView<QB.Schema.Views.ComponentCollections>("src_childnomenclature");
            // The inner joins drop any CTE row whose component or owning collection is not found.
            // The two left joins keep components that have no source; their Source columns are
            // then null, as for component 3 in the example chain.
            selectRoot.Joins.Add(childCTE.InnerJoin(child, new Condition().EqualTo(childCTE.Columns["ID"],child.ID))
                .InnerJoin(childnomenclature,new Condition().EqualTo(child.OwnerID, childnomenclature.ID))
                .LeftJoin(sourceChild, new Condition().EqualTo(child.SourceComponentID, sourceChild.ID))
                .LeftJoin(sourceChildnomenclature, new Condition().EqualTo(sourceChild.OwnerID, sourceChildnomenclature.ID)));

            // The found component's own columns keep their view names. child.TreeLevel is the
            // view's column and differs from the CTE's TreeLevel, which is used only for sorting.
            selectRoot.Columns.Add(child.ID);
            selectRoot.Columns.Add(child.NomenclatureID);
            selectRoot.Columns.Add(child.NomenclatureNotation);
            selectRoot.Columns.Add(child.NomenclatureName);
            selectRoot.Columns.Add(child.ParentID);
            selectRoot.Columns.Add(child.TreeLevel);
            selectRoot.Columns.Add(child.SortOrder);
            selectRoot.Columns.Add(child.Comment);
            selectRoot.Columns.Add(child.FullPath);
            selectRoot.Columns.Add(child.Number);
            selectRoot.Columns.Add(child.LinkTypeID);
            selectRoot.Columns.Add(child.LinkTypeNotation);
            selectRoot.Columns.Add(child.LinkTypeComment);
            selectRoot.Columns.Add(child.LinkTypeUID);
            selectRoot.Columns.Add(child.ImageIndex);
            selectRoot.Columns.Add(child.Quantity);
            selectRoot.Columns.Add(child.MeasureID);
            selectRoot.Columns.Add(child.MeasureNotation);
            selectRoot.Columns.Add(child.MeasureName);

            //Номенклатура и ее вид
            selectRoot.Columns.Add(childnomenclature.ID, "NomenclatureCollectionID");
            selectRoot.Columns.Add(childnomenclature.Notation, "NomenclatureCollectionNomenclatureNotation");
            selectRoot.Columns.Add(childnomenclature.Name, "NomenclatureCollectionNomenclatureName");
            // The owning collection's nomenclature is exposed under the Owner aliases, separate
            // from the component's own nomenclature columns above.
            selectRoot.Columns.Add(childnomenclature.NomenclatureID, "OwnerNomenclatureID");
            selectRoot.Columns.Add(childnomenclature.NomenclatureNotation, "OwnerNomenclatureNotation");
            selectRoot.Columns.Add(childnomenclature.NomenclatureName, "OwnerNomenclatureName");

            //Исходные данные
            selectRoot.Columns.Add(Params[CommonParams.OwnerID].AsLongInt, CommonParams.OwnerID);
            // Together with the constant OwnerID column before it, every row carries the starting
            // component ID. SourceComponentID is the found component's reference and is the key
            // joined to src_cmp.
            selectRoot.Columns.Add(child.SourceComponentID);
            selectRoot.Columns.Add(sourceChild.Number,"SourceComponentNumber");
            //Исходный тип связи
            selectRoot.Columns.Add(sourceChild.LinkTypeID, "SourceLinkTypeID");
            selectRoot.Columns.Add(sourceChild.LinkTypeUID, "SourceLinkTypeUID");
            selectRoot.Columns.Add(sourceChild.LinkTypeNotation, "SourceLinkTypeNotation");
            selectRoot.Columns.Add(sourceChild.LinkTypeComment, "SourceLinkTypeComment");
            //Исходный компонент
            selectRoot.Columns.Add(sourceChild.NomenclatureID, "SourceNomenclatureID");
            selectRoot.Columns.Add(sourceChild.NomenclatureNotation, "SourceNomenclatureNotation");
            selectRoot.Columns.Add(sourceChild.NomenclatureName, "SourceNomenclatureName");
            //Владелец исходного компонента
            selectRoot.Columns.Add(sourceChildnomenclature.ID, "SourceCollectionID");
            selectRoot.Columns.Add(sourceChildnomenclature.Notation, "SourceCollectionNotation");
            selectRoot.Columns.Add(sourceChildnomenclature.Name, "SourceCollectionName");
            //Исходная номенклатура и ее вид
            selectRoot.Columns.Add(sourceChildnomenclature.NomenclatureID, "SourceOwnerNomenclatureID");
            selectRoot.Columns.Add(sourceChildnomenclature.NomenclatureNotation, "SourceOwnerNomenclatureNotation");
            selectRoot.Columns.Add(sourceChildnomenclature.NomenclatureName, "SourceOwnerNomenclatureName");

            // Orders rows by the CTE level, so the starting component comes first and each further
            // source follows in chain order.
            selectRoot.OrderBy.Add(childCTE.Columns["TreeLevel"]);
            // Hands the assembled query to SelectSqlQuery, the property this override fills.
            SelectSqlQuery = query;
        }

        /// <summary>
        /// Builds the same rows as BuildQuery without reading the OwnerID parameter's value. The
        /// CTE starts from every component and carries that component's ID along as sid. The outer
        /// select then keeps one chain through the OwnerIDParam SQL parameter. The finished query
        /// is returned rather than assigned.
        /// </summary>
        protected override SqlQuery GetPublicQuery()
        {
            SqlQuery query = SqlQuery.CreateWithQuery();
            Cte cte = query.With.Add("children");
            CteQueryDef childrenAnchor = cte.CreateQueryDef();
            QB.Schema.Views.Components cmp2 = childrenAnchor.From.AddView<QB.Schema.Views.Components>("cmp");
            childrenAnchor.Columns.Add(cmp2.ID);
            childrenAnchor.Columns.Add(cmp2.SourceComponentID);
            childrenAnchor.Columns.Add(0, "TreeLevel");
            // sid copies the anchor's own ID and is passed unchanged through every recursive step,
            // so each row records which chain it belongs to.
            childrenAnchor.Columns.Add(cmp2.ID, "sid");
            cte.Add(childrenAnchor);

            CteQueryDef childrenIteration = cte.CreateQueryDef();
            QB.Schema.Views.Components component = childrenIteration.From.AddView<QB.Schema.Views.Components>("cmp");
            CteSource childrenCte = childrenIteration.From.AddCte(cte, "children");
            // Same step as in BuildQuery: the next row is the component named as the previous
            // row's source.
            childrenIteration.Joins.Add(component.InnerJoin(childrenCte, new Condition().EqualTo(childrenCte.Columns["SourceComponentID"], component.ID)));
            childrenIteration.Columns.Add(component.ID);
            childrenIteration.Columns.Add(component.SourceComponentID);
            childrenIteration.Columns.Add(childrenCte.Columns["TreeLevel"] + 1);
            // Example with 10 → 7 → 3: anchor 10 gives (10, 0), (7, 1) and (3, 2), all with sid
            // 10. Anchor 7 gives (7, 0) and (3, 1) with sid 7. A component therefore appears once
            // for every chain that reaches it.
            childrenIteration.Columns.Add(childrenCte.Columns["sid"], "sid");
            cte.Add(childrenIteration, UnionType.UnionAll);

            SelectQuery select = query.FirstQuery;
            CteSource children = select.From.AddCte(cte, "child");
            QB.Schema.Views.Components child = select.From.AddView<QB.Schema.Views.Components>("cmp");
            QB.Schema.Views.ComponentCollections childnomenclature = select.From.AddView<QB.Schema.Views.ComponentCollections>("childnomenclature");
            QB.Schema.Views.Components sourceChild = select.From.AddView<QB.Schema.Views.Components>("src_cmp");
            QB.Schema.Views.ComponentCollections sourceChildnomenclature = select.From.AddView<QB.Schema.Views.ComponentCollections>("src_childnomenclature");

            // Same joins as BuildQuery, so the null handling for components without a source is
            // identical.
            select.Joins.Add(children.InnerJoin(child, new Condition().EqualTo(children.Columns["ID"],child.ID))
                .InnerJoin(childnomenclature, new Condition().EqualTo(child.OwnerID, childnomenclature.ID))
                .LeftJoin(sourceChild, new Condition().EqualTo(child.SourceComponentID, sourceChild.ID))
                .LeftJoin(sourceChildnomenclature, new Condition().EqualTo(sourceChild.OwnerID, sourceChildnomenclature.ID)));

            // The column list repeats BuildQuery's in order and aliases, so both queries return
            // the same columns.
            select.Columns.Add(child.ID);
            select.Columns.Add(child.NomenclatureID);
            select.Columns.Add(child.NomenclatureNotation);
            select.Columns.Add(child.NomenclatureName);
            select.Columns.Add(child.ParentID);
            select.Columns.Add(child.TreeLevel);
            select.Columns.Add(child.SortOrder);
            select.Columns.Add(child.Comment);
            select.Columns.Add(child.FullPath);
            select.Columns.Add(child.Number);
            select.Columns.Add(child.LinkTypeID);
            select.Columns.Add(child.LinkTypeNotation);
            select.Columns.Add(child.LinkTypeComment);
            select.Columns.Add(child.LinkTypeUID);
            select.Columns.Add(child.ImageIndex);
            select.Columns.Add(child.Quantity);
            select.Columns.Add(child.MeasureID);
            select.Columns.Add(child.MeasureNotation);
            select.Columns.Add(child.MeasureName);

            select.Columns.Add(childnomenclature.ID, "NomenclatureCollectionID");
            select.Columns.Add(childnomenclature.Notation, "NomenclatureCollectionNomenclatureNotation");
            select.Columns.Add(childnomenclature.Name, "NomenclatureCollectionNomenclatureName");
            select.Columns.Add(childnomenclature.NomenclatureID, "OwnerNomenclatureID");
            select.Columns.Add(childnomenclature.NomenclatureNotation, "OwnerNomenclatureNotation");
            select.Columns.Add(childnomenclature.NomenclatureName, "OwnerNomenclatureName");

            // sid fills the OwnerID column where BuildQuery uses a constant. After the sid filter,
            // both hold the requested ID.
            select.Columns.Add(children.Columns["sid"], CommonParams.OwnerID);
            select.Columns.Add(child.SourceComponentID);
            select.Columns.Add(sourceChild.Number, "SourceComponentNumber");

            select.Columns.Add(sourceChild.LinkTypeID, "SourceLinkTypeID");
            select.Columns.Add(sourceChild.LinkTypeUID, "SourceLinkTypeUID");
            select.Columns.Add(sourceChild.LinkTypeNotation, "SourceLinkTypeNotation");
            select.Columns.Add(sourceChild.LinkTypeComment, "SourceLinkTypeComment");

            select.Columns.Add(sourceChild.NomenclatureID, "SourceNomenclatureID");
            select.Columns.Add(sourceChild.NomenclatureNotation, "SourceNomenclatureNotation");
            select.Columns.Add(sourceChild.NomenclatureName, "SourceNomenclatureName");

            select.Columns.Add(sourceChildnomenclature.ID, "SourceCollectionID");
            select.Columns.Add(sourceChildnomenclature.Notation, "SourceCollectionNotation");
            select.Columns.Add(sourceChildnomenclature.Name, "SourceCollectionName");

            select.Columns.Add(sourceChildnomenclature.NomenclatureID, "SourceOwnerNomenclatureID");
            select.Columns.Add(sourceChildnomenclature.NomenclatureNotation, "SourceOwnerNomenclatureNotation");
            select.Columns.Add(sourceChildnomenclature.NomenclatureName, "SourceOwnerNomenclatureName");

//Фильтры
            select.Where.EqualTo(children.Columns["sid"], select.Parameters.Add("OwnerIDParam", PropertyType.Integer));
//Сортировка
            select.OrderBy.Add(children.Columns["TreeLevel"]);

            
            // The filter on sid, bound to OwnerIDParam, keeps only the chain that starts at the
            // requested component, giving the rows BuildQuery returns for the same ID. Sorting is
            // again by the CTE TreeLevel.
            return query;
        }
    }
}
