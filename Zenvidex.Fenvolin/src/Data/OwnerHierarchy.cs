/*
 * Builds a recursive query that walks ownership links upward from one object and returns one row
 * per level with that object's notation, name, type and three icon numbers. BuildQuery seeds the
 * walk with the ObjectID parameter alone. GetPublicQuery seeds it with every object, carries each
 * chain's starting ID along, and filters by the parameter only in the final select. Both produce
 * the column aliases that the PropertyDef accessors look up by name.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [Param("ObjectID", ParamType.LongInt, -1)]
    [Caption("Fenvolin_ObjectHierarchy_ObjectHierarchy")]
    public sealed class OwnerHierarchy : DataObjectList<OwnerHierarchyItem>
    {
        /// <summary>
        /// Every accessor fetches its definition by a key equal to a column alias of the final
        /// select. ID, ParentID and HierarchyLevel come from the CTE, the three image indexes from
        /// the aliased Icons joins, and the rest from Objects.
        /// </summary>
        public PropertyDef ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["ID"];
            }
        }

        public PropertyDef Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["Notation"];
            }
        }
                 
        public PropertyDef Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["Name"];
            }
        }

        public PropertyDef ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["ObjectTypeID"];
            }
        }

        public PropertyDef ObjectTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["ObjectTypeName"];
            }
        }

        public PropertyDef ParentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["ParentID"];
            }
        }

        public PropertyDef HierarchyLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["HierarchyLevel"];
            }
        }

        public PropertyDef ImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["ImageIndex"];
            }
        }

        public PropertyDef SelectedImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["SelectedImageIndex"];
            }
        }

        public PropertyDef StateImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs["StateImageIndex"];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();
            
            SqlQuery Q = SqlQuery.CreateWithQuery();

            // This Identifier parameter is the only input that seeds the recursion, so the result
            // holds the chain of this one object.
            QueryParameter Param_ObjectID = Q.Parameters.Add("ObjectID", PropertyType.Identifier);
            
            // recursive CTE
            Cte Hierarchy = Q.With.Add("Hierarchy");

            // anchor query
            CteQueryDef Anchor = Hierarchy.CreateQueryDef();
            // The anchor is a single row with no FROM source. The parameter value becomes level 0
            // with no ParentID, so the starting object heads the result whenever it exists in
            // Objects.
            Anchor.Columns.Add(Param_ObjectID, "ID");
            // The null is cast to Identifier so that ParentID has the identifier type that
            // DependentObjectID fills in the recursive part.
            Anchor.Columns.Add(Null.CastAs(PropertyType.Identifier), "ParentID");
            Anchor.Columns.Add(0, "HierarchyLevel");

            Hierarchy.Add(Anchor);

            // iterate query
            CteQueryDef Iterate = Hierarchy.CreateQueryDef();
            // Each step joins a Dependencies2 row whose DependentObjectID equals the ID reached so
            // far. Columns match the anchor by position, so ObjectID becomes the new ID and
            // DependentObjectID its ParentID. Example: starting at 7 with ownership rows (ObjectID
            // 3, DependentObjectID 7) and (ObjectID 1, DependentObjectID 3) gives (7, null, 0),
            // (3, 7, 1), (1, 3, 2).
            Dependencies2 D = Iterate.From.AddView<Dependencies2>();
            CteSource H = Iterate.From.AddCte(Hierarchy, "H");
            Iterate.Joins.Add(D.InnerJoin(H).On(H.Columns["ID"].EqualTo(D.DependentObjectID)));
            Iterate.Columns.Add(D.ObjectID);
            Iterate.Columns.Add(D.DependentObjectID);
            Iterate.Columns.Add(H.Columns["HierarchyLevel"] + 1);
            // Only rows with Ownership set extend the chain. The walk stops at an ID for which no
            // such row exists.
            Iterate.Where.EqualTo(D.Ownership, true);

            Hierarchy.Add(Iterate);

            // final query
            SelectQuery Final = Q.FirstQuery;
            CteSource H1 = Final.From.AddCte(Hierarchy, "H");
            QB.Schema.Views.Objects P = Final.From.AddView<QB.Schema.Views.Objects>();
            QB.Schema.Views.ObjectTypes PT = Final.From.AddView<QB.Schema.Views.ObjectTypes>();
            QB.Schema.Views.Icons itemIcon = Final.From.AddView<QB.Schema.Views.Icons>();
            QB.Schema.Views.Icons itemSelectedIcon = Final.From.AddView<QB.Schema.Views.Icons>();
            QB.Schema.Views.Icons itemStateIcon = Final.From.AddView<QB.Schema.Views.Icons>();

            // The inner joins drop any level whose object or object type is not found. The left
            // joins keep the row and leave an image index null when the type has no such icon.
            Final.Joins.Add(
                H1.InnerJoin(P).On(H1.Columns["ID"].EqualTo(P.ID))
                  .InnerJoin(PT).On(P.ObjectTypeID.EqualTo(PT.ID))
                  .LeftJoin(itemIcon).On(PT.IconID.EqualTo(itemIcon.ID))
                  .LeftJoin(itemSelectedIcon).On(PT.SelectedIconID.EqualTo(itemSelectedIcon.ID))
                  .LeftJoin(itemStateIcon).On(PT.StateIconID.EqualTo(itemStateIcon.ID))
            );

            Final.Columns.AddAllColumns(H1);
            Final.Columns.Add(P.Notation);
            Final.Columns.Add(P.Name);
            Final.Columns.Add(P.ObjectTypeID);
            Final.Columns.Add(P.ObjectTypeName);
            Final.Columns.Add(itemIcon.Number, "ImageIndex");
            Final.Columns.Add(itemSelectedIcon.Number, "SelectedImageIndex");
            Final.Columns.Add(itemStateIcon.Number, "StateImageIndex");

            // Ascending level puts the starting object first and the highest object reached last.
            Final.OrderBy.Add(H1.Columns["HierarchyLevel"]); 

            this.SelectSqlQuery = Q;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SqlQuery GetPublicQuery()
        {
            SqlQuery Q = SqlQuery.CreateWithQuery();

            // recursive CTE
            Cte Hierarchy = Q.With.Add("Hierarchy");

            #region anchor query
            CteQueryDef Anchor = Hierarchy.CreateQueryDef();
            QB.Schema.Views.Objects O1 = Anchor.From.AddView<QB.Schema.Views.Objects>();
            // ObjectID records the starting object of each chain. It is set once here and copied
            // unchanged through every level while ID moves upward, because the anchor takes every
            // row of Objects.
            Anchor.Columns.Add(O1.ID, "ObjectID");
            Anchor.Columns.Add(O1.ID, "ID");
            Anchor.Columns.Add(Null.CastAs(PropertyType.Identifier), "ParentID");
            Anchor.Columns.Add(0, "HierarchyLevel");

            Hierarchy.Add(Anchor);
            #endregion

            #region iterate query
            CteQueryDef Iterate = Hierarchy.CreateQueryDef();
            Dependencies2 D = Iterate.From.AddView<Dependencies2>();
            CteSource H = Iterate.From.AddCte(Hierarchy, "H");
            Iterate.Joins.Add(D.InnerJoin(H).On(H.Columns["ID"].EqualTo(D.DependentObjectID)));
            // The order must match the anchor by position: the starting ObjectID passed through,
            // then the new ID, ParentID and level.
            Iterate.Columns.Add(H.Columns["ObjectID"]);
            Iterate.Columns.Add(D.ObjectID);
            Iterate.Columns.Add(D.DependentObjectID);
            Iterate.Columns.Add(H.Columns["HierarchyLevel"] + 1);
            Iterate.Where.EqualTo(D.Ownership, true);

            Hierarchy.Add(Iterate);
            #endregion

            #region final query
            SelectQuery Final = Q.FirstQuery;
            CteSource H1 = Final.From.AddCte(Hierarchy, "H");
            QB.Schema.Views.Objects P = Final.From.AddView<QB.Schema.Views.Objects>();
            QB.Schema.Views.ObjectTypes PT = Final.From.AddView<QB.Schema.Views.ObjectTypes>();
            QB.Schema.Views.Icons itemIcon = Final.From.AddView<QB.Schema.Views.Icons>();
            QB.Schema.Views.Icons itemSelectedIcon = Final.From.AddView<QB.Schema.Views.Icons>();
            QB.Schema.Views.Icons itemStateIcon = Final.From.AddView<QB.Schema.Views.Icons>();

            Final.Joins.Add(
                H1.InnerJoin(P).On(H1.Columns["ID"].EqualTo(P.ID))
                  .InnerJoin(PT).On(P.ObjectTypeID.EqualTo(PT.ID))
                  .LeftJoin(itemIcon).On(PT.IconID.EqualTo(itemIcon.ID))
                  .LeftJoin(itemSelectedIcon).On(PT.SelectedIconID.EqualTo(itemSelectedIcon.ID))
                  .LeftJoin(itemStateIcon).On(PT.StateIconID.EqualTo(itemStateIcon.ID))
            );

            Final.Columns.AddAllColumns(H1);
            Final.Columns.Add(P.Notation);
            Final.Columns.Add(P.Name);
            Final.Columns.Add(P.ObjectTypeID);
            Final.Columns.Add(P.ObjectTypeName);
            Final.Columns.Add(itemIcon.Number, "ImageIndex");
            Final.Columns.Add(itemSelectedIcon.Number, "SelectedImageIndex");
            Final.Columns.Add(itemStateIcon.Number, "StateImageIndex");

            // The filter runs on the finished CTE rows by starting object, so only the chain that
            // began at the parameter's object is returned, with ObjectID as an extra column.
            Final.Where.EqualTo(H1.Columns["ObjectID"], Q.Parameters.Add("ObjectID", PropertyType.Identifier));

            // ObjectID first groups rows per chain; with the filter above only one group remains,
            // so rows come out by level.
            Final.OrderBy.Add(H1.Columns["ObjectID"]);
            Final.OrderBy.Add(H1.Columns["HierarchyLevel"]); 
            #endregion

            return Q;
        }
    }
}
