/*
 * Loads and saves the permission records of one object type as a list of T. The Param attribute
 * declares an ObjectTypeID parameter of type LongInt, given -1 in the attribute. BuildQuery
 * filters on that parameter and sorts by OrderNumber, which gives the list positions that
 * PermissionTypeBase uses for PreviousItem and moves. A refresh query is cloned from the select
 * query and narrowed to one ID. The PropertyDef accessors return column definitions by fetched
 * key, and Created supplies the insert, update and delete statements.
 */
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
    // *****************************************************
    // class PermissionTypesBase
    // *****************************************************

    [Param("ObjectTypeID", ParamType.LongInt, -1)]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Vogbit_ObjectTypePermissions_ObjectTypePermissions")]
    public abstract class PermissionTypesBase<T> : DataObjectList<T>
	    where T: PermissionTypeBase, new()
    {

	#region Initialization

        /// <summary>
        /// Hands the application and owner to SetCreateParams; the sealed PermissionTypes
        /// constructor only forwards its arguments to this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PermissionTypesBase(Application app, object owner)
            : base()
        {
            SetCreateParams(app, owner);
        }

	#endregion
	#region Properties
	
        /// <summary>
        /// Each accessor looks up PropertyDefs by a fetched key on every call; nothing is cached in
        /// this class.
        /// </summary>
        public PropertyDef ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34772)];
            }
        }
	
        public PropertyDef PermissionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(106582)];
            }
        }

        public PropertyDef ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818)];
            }
        }
            
        public PropertyDef ObjectTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35914)];
            }
        }

        public PropertyDef PermissionName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91018)];
            }
        }

        public PropertyDef ImageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(104214)];
            }
        }

        public PropertyDef ImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35582)];
            }
        }

        public PropertyDef Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842)];
            }
        }

        public PropertyDef IsSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36876)];
            }
        }

        public PropertyDef OrderNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40682)];
            }
        }

        public PropertyDef Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34848)];
            }
        }

        public PropertyDef InternalName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(36586)];
            }
        }

        public PropertyDef Mask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40620)];
            }
        }
        
        public PropertyDef BitNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40632)];
            }
        }

        public PropertyDef DefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40654)];
            }
        }

        public PropertyDef IsCalculated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40708)];
            }
        }

        public PropertyDef IsCollective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40736)];
            }
        }
	#endregion

	#region Queries
        /// <summary>
        /// Base setup runs first, and the three write statements are assigned afterwards, so these
        /// values are the ones that stay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();

            InsertSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(106610);
            UpdateSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(107124);
            DeleteSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(107574);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery q = SqlQuery.CreateSelectQuery();
            // The view is added under a fetched alias key; the refresh step later fetches the same
            // key to find this view again in the cloned query.
            QB.Schema.Views.PermissionTypes v = q.From.AddView<QB.Schema.Views.PermissionTypes>(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(107656));
            q.Columns.AddAllColumns(v);
            // The filter is bound as a LongInt parameter, matching the class's Param attribute, so
            // a load returns the permissions of one object type only.
            q.Where.EqualTo(v.ObjectTypeID, q.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34772), PropertyType.LongInt));
            // Sorting by OrderNumber makes list position match sort order, which IsFirstItem,
            // IsLastItem and PreviousItem depend on.
            q.OrderBy.Add(v.OrderNumber);
		
            SelectSqlQuery = (SqlQuery)q;

            // Refresh-query as clone of Select-query
            RefreshSqlQuery = SelectSqlQuery.Clone();
            // q is switched to the clone's first query so that the ID filter goes only into the
            // refresh query, and the select query still returns the whole list.
            q = RefreshSqlQuery.FirstQuery;
            // The refresh query therefore needs both the ObjectTypeID and ID parameters, and it
            // returns only the row with that ID within that object type.
            q.Where.EqualTo(((QB.Schema.Views.PermissionTypes)q.From[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(107656)]).ID, 
            q.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.LongInt));
        }
	#endregion

    }

}
