/*
 * Describes, for the query builder, a view of client documents linked to an object. The
 * constructor registers twenty-two typed columns on the ViewBase, stores each returned
 * SourceColumn in a readonly field, and exposes each one through a plain getter. The base call
 * binds the view to its owning SelectQueryBase and alias before the columns are added. Unlike the
 * accounting view, this view has a single counteragent, one sum and a status group instead of
 * supplier/consumer pairs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Views
{


	#region DependentClDocs

///<summary>
///<para>Зависимые клиентские документы</para>
///</summary>
[ViewId(Zenvidex.Fenvolin.QB.Views.DependentClDocs)]
[ComVisible(false)]
public sealed class DependentClDocs : ViewBase
{
		/// <summary>
		/// Each readonly field is filled once by AddColumn in the constructor and then only read by
		/// its getter.
		/// </summary>
		private readonly SourceColumn id;
		/// <summary>
		/// objectId comes before ownerId here, both in the declarations and in registration, which
		/// is the opposite of the accounting view's order.
		/// </summary>
		private readonly SourceColumn objectId;
		private readonly SourceColumn ownerId;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn clDocId;
		private readonly SourceColumn number;
		private readonly SourceColumn comment;
		private readonly SourceColumn date;
		private readonly SourceColumn isAccepted;
		private readonly SourceColumn documentLinkTypeId;
		private readonly SourceColumn documentLinkTypeNotation;
		/// <summary>
		/// The counteragent group replaces the supplier/consumer pair with one party described by
		/// ID, type, notation and name.
		/// </summary>
		private readonly SourceColumn counteragentId;
		private readonly SourceColumn counteragentType;
		private readonly SourceColumn counteragentNotation;
		private readonly SourceColumn counteragentName;
		private readonly SourceColumn sum;
		/// <summary>
		/// The status group pairs an Identifier StatusID with text notation, name and UID columns.
		/// </summary>
		private readonly SourceColumn statusId;
		private readonly SourceColumn statusNotation;
		private readonly SourceColumn statusName;
		private readonly SourceColumn statusUid;
  
        /// <summary>
        /// NoInlining keeps this constructor and each getter from being inlined by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// Don't use it directly, replace with <code>*.From.AddView&lt;T&gt;(alias)</code>
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public DependentClDocs(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Each AddColumn call takes a D member and the column's PropertyType and returns the
			// SourceColumn kept in the field.
			id = AddColumn(D.ID, PropertyType.Identifier);
			objectId = AddColumn(D.ObjectID, PropertyType.Identifier);
			ownerId = AddColumn(D.OwnerID, PropertyType.Identifier);
			linkTypeId = AddColumn(D.LinkTypeID, PropertyType.Identifier);
			linkTypeNotation = AddColumn(D.LinkTypeNotation, PropertyType.Text);
			sortOrder = AddColumn(D.SortOrder, PropertyType.Integer);
			clDocId = AddColumn(D.ClDocID, PropertyType.Identifier);
			number = AddColumn(D.Number, PropertyType.Text);
			comment = AddColumn(D.Comment, PropertyType.Text);
			date = AddColumn(D.Date, PropertyType.DateTime);
			isAccepted = AddColumn(D.IsAccepted, PropertyType.Boolean);
			documentLinkTypeId = AddColumn(D.DocumentLinkTypeID, PropertyType.Identifier);
			documentLinkTypeNotation = AddColumn(D.DocumentLinkTypeNotation, PropertyType.Text);
			counteragentId = AddColumn(D.CounteragentID, PropertyType.Identifier);
			counteragentType = AddColumn(D.CounteragentType, PropertyType.Text);
			counteragentNotation = AddColumn(D.CounteragentNotation, PropertyType.Text);
			counteragentName = AddColumn(D.CounteragentName, PropertyType.Text);
			// Sum is the only Float column and Date the only DateTime column in this view.
			sum = AddColumn(D.Sum, PropertyType.Float);
			statusId = AddColumn(D.StatusID, PropertyType.Identifier);
			statusNotation = AddColumn(D.StatusNotation, PropertyType.Text);
			statusName = AddColumn(D.StatusName, PropertyType.Text);
			// StatusUID is registered as Text, unlike the Identifier-typed StatusID.
			statusUid = AddColumn(D.StatusUID, PropertyType.Text);
		}
		
		
	
		/// <summary>
		/// Each getter returns its constructor-set field unchanged, so repeated reads give the same
		/// SourceColumn instance.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}
	
		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return objectId;
			}
		}
	
		public SourceColumn OwnerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ownerId;
			}
		}
	
		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeId;
			}
		}
	
		public SourceColumn LinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeNotation;
			}
		}
	
		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return sortOrder;
			}
		}
	
		public SourceColumn ClDocID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return clDocId;
			}
		}
	
		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return number;
			}
		}
	
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return comment;
			}
		}
	
		public SourceColumn Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return date;
			}
		}
	
		public SourceColumn IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isAccepted;
			}
		}
	
		public SourceColumn DocumentLinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return documentLinkTypeId;
			}
		}
	
		public SourceColumn DocumentLinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return documentLinkTypeNotation;
			}
		}
	
		public SourceColumn CounteragentID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return counteragentId;
			}
		}
	
		public SourceColumn CounteragentType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return counteragentType;
			}
		}
	
		public SourceColumn CounteragentNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return counteragentNotation;
			}
		}
	
		public SourceColumn CounteragentName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return counteragentName;
			}
		}
	
		public SourceColumn Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return sum;
			}
		}
	
		public SourceColumn StatusID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statusId;
			}
		}
	
		public SourceColumn StatusNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statusNotation;
			}
		}
	
		public SourceColumn StatusName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statusName;
			}
		}
	
		/// <summary>
		/// This is the last column. A new one needs a matching field, an AddColumn call and a
		/// getter.
		/// </summary>
		public SourceColumn StatusUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statusUid;
			}
		}
	
	}
	#endregion

}
