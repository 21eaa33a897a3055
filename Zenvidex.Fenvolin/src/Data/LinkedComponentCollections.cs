/*
 * Defines list and item business objects that map to database tables and views through SQL strings
 * and query builders. LinkedComponentCollections reads one owner's rows ordered by SortOrder, or a
 * single row when its ID parameter is positive, and in that mode refuses inserts and deletes.
 * ObjectTask links a task to an object. A new ObjectTask takes its owner and position from the
 * list, and moving it swaps sort orders through a stored procedure and then reloads the list.
 * ObjectTasks loads one owner's tasks in ascending SortOrder, and SingleComponent only adds a
 * caption to BaseComponent.
 */
using System;
using System.ComponentModel;
namespace Zenvidex.Fenvolin.Data
{
	using QB;

	#region LinkedComponentCollections
	/// <summary>
	/// Both parameters default to -1, so a list built without them runs in owner mode and matches
	/// no owner until OwnerID is set.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible( false )]
	[ Param( "OwnerID", ParamType.LongInt, -1, PropertyRole.OwnerID ) ]
	[ Param( "ID", ParamType.LongInt, -1 ) ]
	[ Caption( "Fenvolin_LinkedComponentCollections_LinkedCollections" ) ]
	public sealed class LinkedComponentCollections : DataObjectList< LinkedComponentCollection >, ILinkedComponentCollections, ICreateSingleObject
	{
		public PropertyDef ID
		{
			get { return PropertyDefs[ "ID" ]; }
		}
		public PropertyDef OwnerID
		{
			get { return PropertyDefs[ "OwnerID" ]; }
		}
		public PropertyDef SortOrder
		{
			get { return PropertyDefs[ "SortOrder" ]; }
		}
		public PropertyDef LinkTypeID
		{
			get { return PropertyDefs[ "LinkTypeID" ]; }
		}
		public PropertyDef LinkTypeNotation
		{
			get { return PropertyDefs[ "LinkTypeNotation" ]; }
		}
		public PropertyDef LinkTypeComment
		{
			get { return PropertyDefs[ "LinkTypeComment" ]; }
		}
		public PropertyDef LinkTypeUID
		{
			get { return PropertyDefs[ "LinkTypeUID" ]; }
		}
		public PropertyDef CollectionID
		{
			get { return PropertyDefs[ "CollectionID" ]; }
		}
		public PropertyDef CollectionNotation
		{
			get { return PropertyDefs[ "CollectionNotation" ]; }
		}
		public PropertyDef CollectionName
		{
			get { return PropertyDefs[ "CollectionName" ]; }
		}
		public PropertyDef NomenclatureID
		{
			get { return PropertyDefs[ "NomenclatureID" ]; }
		}
		public PropertyDef NomenclatureNotation
		{
			get { return PropertyDefs[ "NomenclatureNotation" ]; }
		}
		public PropertyDef NomenclatureName
		{
			get { return PropertyDefs[ "NomenclatureName" ]; }
		}
		public PropertyDef Number
		{
			get { return PropertyDefs[ "Number" ]; }
		}
		public PropertyDef Comment
		{
			get { return PropertyDefs[ "Comment" ]; }
		}
		public PropertyDef CollectionStatusID
		{
			get { return PropertyDefs[ "CollectionStatusID" ]; }
		}
		public PropertyDef CollectionStatusNotation
		{
			get { return PropertyDefs[ "CollectionStatusNotation" ]; }
		}
		public PropertyDef CollectionStatusName
		{
			get { return PropertyDefs[ "CollectionStatusName" ]; }
		}
		public PropertyDef CreatorID
		{
			get { return PropertyDefs[ "CreatorID" ]; }
		}
		public PropertyDef CreatorRegCode
		{
			get { return PropertyDefs[ "CreatorRegCode" ]; }
		}
		public PropertyDef CreatorName
		{
			get { return PropertyDefs[ "CreatorName" ]; }
		}
		public PropertyDef CreateDate
		{
			get { return PropertyDefs[ "CreateDate" ]; }
		}
		protected override void Created()
		{
			base.Created();
			// The trailing select scope_identity() returns the new row's identity as ID, which is
			// how an inserted item gets its key, since ID is not in the column list.
			this.InsertSQL = @"insert into doc.LinkedComponentCollections ( OwnerID, SortOrder, LinkTypeID, CollectionID, Number, Comment )
values ( @OwnerID, @SortOrder, @LinkTypeID, @CollectionID, @Number, @Comment )
select scope_identity() as ID";
			this.UpdateSQL = @"update doc.LinkedComponentCollections set 
	OwnerID = @OwnerID, 
	SortOrder = @SortOrder, 
	LinkTypeID = @LinkTypeID, 
	CollectionID = @CollectionID, 
	Number = @Number, 
	Comment = @Comment
where ID = @ID";
			this.DeleteSQL = @"delete from doc.LinkedComponentCollections where ID = @ID";
			// Refresh reads the view rather than the table, so the joined notation, name and
			// creator columns are reloaded after a save.
			this.RefreshSQL = @"select * from Views.LinkedComponentCollections where ID = @ID";
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectQuery query = SqlQuery.CreateSelectQuery();
			var q = query.From.AddView< QB.Schema.Views.LinkedComponentCollections >( Views.LinkedComponentCollections.ToString() );
			query.Columns.AddAllColumns( q );
			// A positive ID selects exactly that row and ignores OwnerID; otherwise rows are
			// filtered by OwnerID and ordered by SortOrder. With the default ID of -1 the owner
			// branch is taken.
			if ( Params[ "ID" ].AsLongInt > 0 )
				query.Where.EqualTo( q.ID, query.Parameters.Add( "ID", PropertyType.LongInt ) );
			else
			{
				query.Where.EqualTo( q.OwnerID, query.Parameters.Add( "OwnerID", PropertyType.LongInt ) );
				query.OrderBy.Add( q.SortOrder );
			}

			// The builder's main query is stored as the list's select, with the added parameter
			// bound by name from Params.
			this.SelectSqlQuery = query.Owner.MainQuery;
		}

		public override bool CanInsert
		{
			get
			{
				// In single-row mode the list holds one fixed row, so adding items is refused
				// before the base rules are asked.
				if ( Params[ "ID" ].AsLongInt > 0 )
					return false;
				return base.CanInsert;
			}
		}

		public override bool CanDelete
		{
			get
			{
				// Deleting is refused in single-row mode as well; editing the loaded row is still
				// left to the base rules.
				if ( Params[ "ID" ].AsLongInt > 0 )
					return false;
				return base.CanDelete;
			}
		}

		protected internal override BizObjectListParam GetParam( PropertyRole fieldType )
		{
			// The test is > -1, not > 0, so any ID other than the default -1, including 0, is
			// handed out in place of OwnerID. For example, ID 0 returns the ID parameter, yet
			// BuildQuery still filters by OwnerID.
			if ( ( fieldType == PropertyRole.OwnerID ) && ( Params[ "ID" ].AsLongInt > -1 ) )
				return Params[ "ID" ];
			return base.GetParam( fieldType );
		}
	}
	#endregion

	#region ObjectTask
	[System.Runtime.InteropServices.ComVisible( false )]
	[ Caption( "Fenvolin_ObjectTasks_ObjectTaskItem" ) ]
	public sealed class ObjectTask : BaseTask, IObjectTask, ISupportOrdering
	{
		/// <summary>
		/// Each property is created with this item as its owner, so the fields are bound to the
		/// item for its whole life.
		/// </summary>
		private readonly IdFieldProperty ownerIDProperty;
		private readonly IdFieldProperty taskIDProperty;
		private readonly IntFieldProperty sortOrderProperty;

		public ObjectTask()
		{
			ownerIDProperty = new IdFieldProperty( this );
			taskIDProperty = new IdFieldProperty( this );
			sortOrderProperty = new IntFieldProperty( this );
		}

		[ FieldName( "OwnerID" ) ]
		[ IsRequired ]
		[ Caption( "Fenvolin_ObjectTasks_OwnerIdentifier" ) ]
		[ Description( "Fenvolin_ObjectTasks_ObjectTaskOwnerIdentifierDescription" ) ]
		[ PropertyRoleAttribute( PropertyRole.OwnerID ) ]
		[ ObjectTypeAttribute( SystemObjectTypes.Objects ) ]
		public IdFieldProperty OwnerID
		{
			get { return ownerIDProperty; }
		}

		[ Description( "Fenvolin_ObjectTasks_ObjectWorkIdentifier" ) ]
		[ FieldName( "TaskID" ) ]
		[ Caption( "Fenvolin_ObjectTasks_WorkIdentifier" ) ]
		[ FieldMappingAttribute( "StatusName", "StatusName" ) ]
		[ IsRequired ]
		[ ObjectTypeAttribute( SystemObjectTypes.Tasks ) ]
		[ FieldMappingAttribute( "StatusNotation", "StatusNotation" ) ]
		[ FieldMappingAttribute( "ExecutorNotation", "ExecutorNotation" ) ]
		[ FieldMappingAttribute( "ExecutorName", "ExecutorName" ) ]
		[ FieldMappingAttribute( "StatusID", "StatusID" ) ]
		[ PropertyAccessAttribute( PropertyAccess.InsertEdit ) ]
		[ FieldMappingAttribute( "Notation", "Notation" ) ]
		[ FieldMappingAttribute( "Comment", "Comment" ) ]
		[ FieldMappingAttribute( "LinkTypeID", "LinkTypeID" ) ]
		[ RefreshSQL( "select * from Views.Tasks where ID = @ID" ) ]
		[ DisplayProperty( "Notation" ) ]
		[ FieldMappingAttribute( "TaskID", "ID" ) ]
		[ FieldMappingAttribute( "LinkTypeNotation", "LinkTypeNotation" ) ]
		[ FieldMappingAttribute( "FinishDate", "FinishDate" ) ]
		[ FieldMappingAttribute( "ExecutorID", "ExecutorID" ) ]
		[ FieldMappingAttribute( "ExecutorType", "ExecutorType" ) ]
		[ FieldMappingAttribute( "LinkTypeComment", "LinkTypeComment" ) ]
		[ FieldMappingAttribute( "StartDate", "StartDate" ) ]
		[ FieldMappingAttribute( "LinkTypeUID", "LinkTypeUID" ) ]
		public IdFieldProperty TaskID
		{
			get { return taskIDProperty; }
		}

		[ FieldName( "SortOrder" ) ]
		[ Description( "Fenvolin_SortOrder" ) ]
		[ PropertyRoleAttribute( PropertyRole.OrderNumber ) ]
		[ Caption( "Fenvolin_SortOrder" ) ]
		public IntFieldProperty SortOrder
		{
			get { return sortOrderProperty; }
		}

		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// Only new items are seeded. OwnerID comes from the list parameter, and SortOrder is
			// the list's current Count, so a list whose Count is 3 gives the new item 3.
			if ( IsNewItem )
			{
				OwnerID.DirectValue = Owner.Params[ "OwnerID" ].AsLongInt;
				SortOrder.DirectValue = Owner.Count;
			}
		}

		protected internal override bool InternalPropAllowEdit( Property prop, bool allow )
		{
			if ( IsNewItem )
			{
				// Each of these properties is a FieldMapping target of TaskID, filled from the
				// chosen task's view row, so they are locked on new items and only TaskID is
				// picked.
				if ( ( prop == Notation ) ||
					( prop == Comment ) ||
					( prop == LinkTypeID ) ||
					( prop == StartDate ) ||
					( prop == FinishDate ) ||
					( prop == ExecutorID ) ||
					( prop == StatusID ) ||
					( prop == LinkTypeUID ) )
					return false;
			}
			// Every other property, and every property of a saved item, falls through to the base
			// task rules.
			return base.InternalPropAllowEdit( prop, allow );
		}

		public void Move( MoveDirection direction )
		{
			// This throws NotSupportedException for Left, Right, new items, items that cannot be
			// edited, and moves past either end of the list.
			if ( !AllowMove( direction ) )
				throw new NotSupportedException();
			string sortOrder;
			// Up orders the candidates ascending and Down orders them descending. The chosen text
			// is spliced into the SQL batch as the ordering argument of ExchangeOrders.
			switch ( direction )
			{
				case MoveDirection.Up:
					sortOrder = "SortOrder";
					break;
				case MoveDirection.Down:
					sortOrder = "SortOrder DESC";
					break;
				default:
					return;
			}
			// The batch looks up the item's owner and passes ExchangeOrders the table, the column,
			// the item ID, the ordering and an extra filter. The filter keeps the swap within rows
			// of the same OwnerID, and the item ID is sent as the bound @ID parameter.
			Application.SqlExec( @"
declare @ObjectID BigInt

set @ObjectID = ( select OwnerID from Fenvolin.ObjectTasks where ID = @ID )
exec ExchangeOrders 'Fenvolin.ObjectTasks', 'SortOrder', @ID, '" + sortOrder + @"',
' and OwnerID = ' + convert( varchar( 38 ), @ObjectID )", true, "ID", ID.AsLongInt );
			// The swap changed rows in the database only, so the list is reloaded to show the new
			// order.
			Owner.Refresh();
		}

		public bool AllowMove( MoveDirection direction )
		{
			switch ( direction )
			{
				case MoveDirection.Left:
				case MoveDirection.Right:
					return false;
				case MoveDirection.Up:
					// Moving needs a saved row, because the batch looks the item up by ID. The
					// item must also be editable and must not already be at the edge in the
					// direction of the move.
					return !IsNewItem && AllowEdit && !IsFirstItem;
				case MoveDirection.Down:
					return !IsNewItem && AllowEdit && !IsLastItem;
				default:
					return false;
			}
		}
	}
	#endregion

	#region ObjectTasks
	[System.Runtime.InteropServices.ComVisible( false )]
	[ DataSource( Views.ObjectTasks ) ]
	[ Param( "OwnerID", ParamType.LongInt, -1, PropertyRole.OwnerID ) ]
	[ Caption( "Fenvolin_ObjectTasks_ObjectTasks" ) ]
	public sealed class ObjectTasks : BaseTasks< ObjectTask >, IObjectTasks
	{
		public FieldPropertyDef OwnerID
		{
			get { return ( FieldPropertyDef )PropertyDefs[ "OwnerID" ]; }
		}
		public FieldPropertyDef TaskID
		{
			get { return ( FieldPropertyDef )PropertyDefs[ "TaskID" ]; }
		}
		public FieldPropertyDef SortOrder
		{
			get { return ( FieldPropertyDef )PropertyDefs[ "SortOrder" ]; }
		}
		protected override void Created()
		{
			base.Created();
			// Only the link columns are written; task details such as status and dates stay in the
			// task record and are read back through the view.
			this.InsertSQL = @"insert into Fenvolin.ObjectTasks ( OwnerID, TaskID, SortOrder )
values ( @OwnerID, @TaskID, @SortOrder )
select scope_identity() as ID";
			this.UpdateSQL = @"update Fenvolin.ObjectTasks set 
	OwnerID = @OwnerID, 
	TaskID = @TaskID, 
	SortOrder = @SortOrder
where ID = @ID";
			this.DeleteSQL = "delete from Fenvolin.ObjectTasks where ID = @ID";
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();
			// This extends the base query built from the DataSource view by taking its first
			// select and finding the view through its alias.
			SelectQuery q = this.SelectSqlQuery.FirstQuery;
			QB.Schema.Views.ObjectTasks dsView = ( QB.Schema.Views.ObjectTasks )q.From[ DataSourceAlias() ];
			q.Where.EqualTo( dsView.OwnerID, this.SelectSqlQuery.Parameters.Add( "OwnerID", PropertyType.LongInt ) );
			// Ascending SortOrder matches the order Move works with, so Up and Down move the item
			// the way the list shows it.
			q.OrderBy.Add( dsView.SortOrder, QB.SortOrder.Ascending );
		}
	}
	#endregion

	#region SingleComponent
	/// <summary>
	/// It inherits all data behaviour from BaseComponent and adds only a caption.
	/// </summary>
	[ Caption( "Fenvolin_Components_Component" ) ]
	[System.Runtime.InteropServices.ComVisible( false )]
	public sealed class SingleComponent : BaseComponent
	{}
	#endregion
}
