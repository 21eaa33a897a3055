/*
 * Exposes the columns of the view of object type details as SourceColumn handles. The constructor
 * gives the owning query and alias to ViewBase, registers eight columns with AddColumn and keeps
 * each handle in a readonly field read by a matching property. Two Identifier columns refer to
 * object types: ObjectTypeID, and DetailObjectTypeID with its text companion DetailObjectTypeName.
 * DetailTypeID is a further Identifier column.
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
		/// Transport-Детали типов объектов
		/// </summary>
		[ComVisible(false)]
		[ViewId(global::Zenvidex.Fenvolin.QB.Views.ObjectTypeDetails)]
		public sealed class ObjectTypeDetails : Zenvidex.Fenvolin.QB.ViewBase
		{
			
			/// <summary>
			/// ID, ObjectTypeID, DetailTypeID and DetailObjectTypeID are the Identifier columns;
			/// the other four fields hold Text columns.
			/// </summary>
			private readonly Zenvidex.Fenvolin.QB.SourceColumn id;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn objectTypeId;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn detailTypeId;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn notation;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn comment;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn internalName;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn detailObjectTypeId;
			
			private readonly Zenvidex.Fenvolin.QB.SourceColumn detailObjectTypeName;

			/// <summary>
			/// Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
			/// </summary>
			[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObjectTypeDetails(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
					base(owner, alias)
			{
				id = base.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				// ObjectTypeID is an Identifier, as are the ObjectTypeID columns of the objects
				// and rules views, so conditions can compare these columns by the same type.
				objectTypeId = base.AddColumn("ObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				detailTypeId = base.AddColumn("DetailTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				notation = base.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				comment = base.AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
				// InternalName is registered as a Text column of its own, separate from Notation
				// and Comment.
				internalName = base.AddColumn("InternalName", Zenvidex.Fenvolin.Data.PropertyType.Text);
				detailObjectTypeId = base.AddColumn("DetailObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				// DetailObjectTypeName is the Text companion of DetailObjectTypeID and the last
				// column added.
				detailObjectTypeName = base.AddColumn("DetailObjectTypeName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ID
			{
			    // Returns the handle created in the constructor; since the field is readonly, no
			    // later code can swap it.
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.id; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ObjectTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.objectTypeId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn DetailTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.detailTypeId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Notation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.notation; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Comment
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.comment; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn InternalName
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.internalName; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn DetailObjectTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.detailObjectTypeId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn DetailObjectTypeName
			{
			    // Returns the handle registered last, under the name DetailObjectTypeName.
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.detailObjectTypeName; }
			}
		}
	}
}
