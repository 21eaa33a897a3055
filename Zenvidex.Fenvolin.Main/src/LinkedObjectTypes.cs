/*
 * Lists the object types that may be linked. BuildQuery replaces the inherited select query with
 * one over the ObjectTypes view, aliased OT, that takes every column, keeps only rows whose
 * CanLink is true and sorts by Name. A separate refresh query reloads one record by an ID
 * parameter; it is cloned from the select query before the filter and sort are added. The ID, Name
 * and other members return the PropertyDefs entry of the same name, so they describe columns
 * rather than hold values. SystemSystem creates this list with a null owner.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>The collection of linkable object types (<c>LinkedObjectType</c> objects).</summary>
	[Caption("Fenvolin_ObjectTypes_ObjectTypes")]
	[ComVisible(false)] 
	public sealed class LinkedObjectTypes: DataObjectList<LinkedObjectType>, IObjectTypes
	{
        /// <summary>
        /// The constructor takes the application and an owner object. SystemSystem passes null for
        /// the owner when only linkable types are wanted.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "Reviewed.")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkedObjectTypes(Application app, Object owner)
		{
			SetCreateParams(app, owner);
		}
		
		/// <summary>Gets the property definition for the <c>ID</c> property.</summary>
		public PropertyDef ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["ID"]; } }
		
		/// <summary>Gets the property definition for the <c>Name</c> property.</summary>
		public PropertyDef Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["Name"]; } }
		
		/// <summary>Gets the property definition for the <c>UniqueName</c> property.</summary>
		public PropertyDef UniqueName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["UniqueName"]; } }
		
		/// <summary>Gets the property definition for the <c>IsSystem</c> property.</summary>
		public PropertyDef IsSystem { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["IsSystem"]; } }
		
		/// <summary>Gets the property definition for the <c>Arranged</c> property.</summary>
		public PropertyDef Arranged { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["Arranged"]; } }
		
		/// <summary>Gets the property definition for the <c>ImageID</c> property.</summary>
		public PropertyDef ImageID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["ImageID"]; } }
		
		/// <summary>Gets the property definition for the <c>ImageIndex</c> property.</summary>
		public PropertyDef ImageIndex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["ImageIndex"]; } }
		
		/// <summary>Gets the property definition for the <c>CanLink</c> property.</summary>
		public PropertyDef CanLink { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["CanLink"]; } }
		
		/// <summary>Gets the property definition for the <c>NotationCaseSensitive</c> property.</summary>
		public PropertyDef NotationCaseSensitive { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["NotationCaseSensitive"]; } }
		
		/// <summary>Gets the property definition for the <c>Categories</c> property.</summary>
		public PropertyDef Categories { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["Categories"]; } }
		
		/// <summary>Gets the property definition for the <c>ObjectNamingRuleID</c> property.</summary>
		public PropertyDef ObjectNamingRuleID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PropertyDefs["ObjectNamingRuleID"]; } }

		/// <summary>Builds the query to retrieve the specified object.</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. Suppression is OK here.")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// The base query setup runs first, and everything after it replaces the select and
			// refresh queries that the base may have set.
			base.BuildQuery();
			// This clears the select query before this collection builds its own on the next
			// lines.
			SelectSqlQuery = null;
			SelectQuery q = SelectSqlQuery.CreateQuery();
			QB.Schema.Views.ObjectTypes OT = q.From.AddView<QB.Schema.Views.ObjectTypes>("OT");
			q.Columns.AddAllColumns(OT);
			SelectSqlQuery.Add(q);
			// The clone is taken before the CanLink condition and the name ordering are added to
			// q. That is why the refresh query gets its own ID condition through its own copy of
			// the view, not through OT.
			RefreshSqlQuery = SelectSqlQuery.Clone();
			SelectQuery refreshQ = RefreshSqlQuery.FirstQuery;
			// The view is looked up by the alias "OT", which must match the alias given when the
			// view was added to q.
			QB.Schema.Views.ObjectTypes OT1 = (QB.Schema.Views.ObjectTypes)refreshQ.From["OT"];
			// The refresh query expects a single ID parameter of type Id. A refresh therefore
			// reloads one object type by its key, with no CanLink condition in this query.
			QueryParameter p = RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier);
			refreshQ.Where.EqualTo(OT1.ID, p);
			//加上canLink属性的where条件。
	        q.Where.EqualTo(OT.CanLink, true); 
			// The CanLink condition and this ordering are applied only to the select query. For
			// example, a type whose CanLink is false is left out of the list but can still be
			// reloaded by ID through the refresh query.
			q.OrderBy.Add(OT.Name);
		} 
	
	}
}
