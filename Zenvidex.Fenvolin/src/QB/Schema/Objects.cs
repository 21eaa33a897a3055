/*
 * Gives select queries typed handles to the columns of the objects view. The constructor passes
 * the owning query and alias to ViewBase. It then registers each column through AddColumn with a
 * name and a PropertyType, and keeps every returned SourceColumn in a readonly field. The
 * properties only return those fields, so callers refer to view.ID or view.Name instead of writing
 * column names. The ViewId attribute ties the class to its view, and ComVisible(false) hides the
 * type from COM.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema
{
	namespace Views
	{
		/// <summary>
		/// Transport-Объекты
		/// </summary>
		[ComVisible(false)]
		[ViewId(global::Zenvidex.Fenvolin.QB.Views.Objects)]
		public sealed class Objects : Zenvidex.Fenvolin.QB.ViewBase
		{
			/// <summary>
			/// Each field is assigned once in the constructor and never again, so its property
			/// returns the same SourceColumn instance on every call for the life of this view
			/// object.
			/// </summary>
			private readonly Zenvidex.Fenvolin.QB.SourceColumn id;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn notation;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn name;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn objectTypeId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn objectTypeName;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn imageIndex;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn ownerId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn createDate;
			/// <summary>
			/// Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
			/// </summary>
			[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Objects(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
					base(owner, alias)
			{
				// The first argument is the column name registered with the base and the second
				// its data type; the name is a plain string, so the compiler does not check it as
				// it checks property names.
				id = base.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				notation = base.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				name = base.AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
				objectTypeId = base.AddColumn("ObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				objectTypeName = base.AddColumn("ObjectTypeName", Zenvidex.Fenvolin.Data.PropertyType.Text);
				// ImageIndex is registered as Integer, the only numeric column of this view.
				imageIndex = base.AddColumn("ImageIndex", Zenvidex.Fenvolin.Data.PropertyType.Integer);
				ownerId = base.AddColumn("OwnerID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				createDate = base.AddColumn("CreateDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ID
			{
			    // NoInlining stops the JIT from inlining this getter, so every read of a column is
			    // an actual call.
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.id; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Notation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.notation; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Name
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.name; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ObjectTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.objectTypeId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ObjectTypeName
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.objectTypeName; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ImageIndex
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.imageIndex; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn OwnerID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.ownerId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn CreateDate
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.createDate; }
			}
		}
	}
}
