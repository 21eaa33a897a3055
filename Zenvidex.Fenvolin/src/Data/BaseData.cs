/*
 * Defines the data lists and the record behind the ribbon setup screen: a list of commands inside
 * one tab group configuration, a tab group configuration record, and a list of those records
 * inside one tab configuration. Each list does two setup steps. Created sets the stored procedure
 * calls used for insert, update and delete. BuildQuery builds a select filtered by the parent ID
 * parameter and sorted by SortOrder, plus a refresh query that finds one row by ID. Both lists
 * block inserting, editing and deleting when the parent parameter is unset or the parent row's
 * ConfigurationID is 1200. The record allows editing, deleting and moving only for IDs of 100000
 * and up, and reorders itself through a stored procedure before refreshing its owner list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// List of command rows for one tab group configuration, chosen by the
	/// RibbonTabGroupConfigurationID parameter; that parameter defaults to -1, which
	/// IsSystemConfiguration treats as read-only.
	/// </summary>
	[Caption("Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommands")]
	[Param("RibbonTabGroupConfigurationID", ParamType.LongInt, -1)]
	[ComVisible(false)]
	public sealed class RibbonCommandConfigurations : DataObjectList<RibbonCommandConfiguration>, IRibbonCommandConfigurations
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			// The base call runs first, so the SQL strings set below replace anything it assigns.
			base.Created();
			// EXEC arguments are positional, so their order must match the procedure's parameters;
			// @ID OUTPUT lets the insert hand back the new row's identifier.
			InsertSQL = "EXEC opensp_Fenvolin_RibbonCommandConfigurations_Insert @ID OUTPUT, @RibbonTabGroupConfigurationID, @RibbonCommandID, @Name, @QueryID, @CustomObjectID, @BeginGroup, @LargeIcon, @ShowAsDialog, @UID, @SortOrder"; //NOSONAR
			UpdateSQL = "EXEC opensp_Fenvolin_RibbonCommandConfigurations_Update @ID, @RibbonTabGroupConfigurationID, @RibbonCommandID, @Name, @QueryID, @CustomObjectID, @BeginGroup, @LargeIcon, @ShowAsDialog, @UID, @SortOrder"; //NOSONAR
			DeleteSQL = "EXEC opensp_Fenvolin_RibbonCommandConfigurations_Delete @ID"; //NOSONAR
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			// Resets the select query so that this method builds its own one below.
			SelectSqlQuery = null;
			SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);
			Zenvidex.Fenvolin.QB.Schema.Views.RibbonCommandConfigurations ribbonCommandConfigurations = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RibbonCommandConfigurations>("Z290Z");
			selectQuery.Columns.AddAllColumns(ribbonCommandConfigurations);
			// Cloned before the parent filter and sorting are added, so the refresh query finds a
			// single row by ID alone, whatever its parent.
			RefreshSqlQuery = SelectSqlQuery.Clone();
			QueryParameter idParameter = RefreshSqlQuery.Parameters.Add("Query_IDParameter", PropertyType.Identifier);
			RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From["Z290Z"].Columns["ID"], idParameter);
			// The select lists only commands of the tab group named by the parameter, sorted by
			// SortOrder.
			QueryParameter tabGroupIdParameter = SelectSqlQuery.Parameters.Add("RibbonTabGroupConfigurationID", PropertyType.Identifier);
			selectQuery.Where.EqualTo(ribbonCommandConfigurations.RibbonTabGroupConfigurationID, tabGroupIdParameter);
			selectQuery.OrderBy.Add(ribbonCommandConfigurations.SortOrder);
		}

		/// <summary>
		/// Inserting, editing and deleting all return false for a system parent and otherwise defer
		/// to the base; each read runs IsSystemConfiguration and so may query the database.
		/// </summary>
		public override bool CanInsert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsSystemConfiguration())
					return false;

				return base.CanInsert;
			}
		}

		public override bool CanEdit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsSystemConfiguration())
					return false;

				return base.CanEdit;
			}
		}

		public override bool CanDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsSystemConfiguration())
					return false;

				return base.CanDelete;
			}
		}

		/// <summary>
		/// Returns true without touching the database when the parent parameter is negative, such
		/// as the default -1. Otherwise it reads the parent's ConfigurationID and returns true only
		/// when a row exists and that value is 1200. A missing parent row returns false, so the
		/// base rules then apply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsSystemConfiguration()
		{
			if (Params["RibbonTabGroupConfigurationID"].AsLongInt < 0)
				return true;

			KeyValueList configurationType = Application.SqlQuery("SELECT ConfigurationID FROM RibbonTabGroupConfigurations WHERE ID = @RibbonTabGroupConfigurationID", false, "RibbonTabGroupConfigurationID", Params["RibbonTabGroupConfigurationID"].AsLongInt);
			return configurationType.Count > 0 && Converter.ToLongInt(configurationType[0].Value) == 1200;
		}

		/// <summary>
		/// Keyed by Query_IDParameter, the same name the refresh query gives its ID parameter.
		/// </summary>
		public FieldPropertyDef ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["Query_IDParameter"];
			}
		}

		public FieldPropertyDef RibbonCommandID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["RibbonCommandID"];
			}
		}

		public FieldPropertyDef RibbonTabGroupConfigurationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["RibbonTabGroupConfigurationID"];
			}
		}

		/// <summary>
		/// FormClassName, CustomObjectTypeName and QueryNotation are not among the stored procedure
		/// arguments in Created, so insert and update do not write them.
		/// </summary>
		public FieldPropertyDef FormClassName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["FormClassName"];
			}
		}

		public FieldPropertyDef QueryID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["QueryID"];
			}
		}

		public FieldPropertyDef CustomObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["CustomObjectID"];
			}
		}

		public FieldPropertyDef BeginGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["BeginGroup"];
			}
		}

		public FieldPropertyDef LargeIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["LargeIcon"];
			}
		}

		public FieldPropertyDef ShowAsDialog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["ShowAsDialog"];
			}
		}

		public FieldPropertyDef UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["UID"];
			}
		}

		public FieldPropertyDef SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["SortOrder"];
			}
		}

		public FieldPropertyDef CustomObjectTypeName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["CustomObjectTypeName"];
			}
		}

		public FieldPropertyDef QueryNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["QueryNotation"];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RibbonCommandConfigurations()
		{
		}
	}

	/// <summary>
	/// One tab group placed in a tab configuration. Its field properties are created once in the
	/// constructor and exposed through get-only properties, and AllowMove and Move provide the
	/// reordering that ISupportOrdering asks for.
	/// </summary>
	[Caption("Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfiguration")]
	[ComVisible(false)]
	public sealed class RibbonTabGroupConfiguration : DataObject, IRibbonTabGroupConfiguration, ISupportOrdering
	{
		/// <summary>
		/// Backing stores for the properties below; they are readonly, so the constructor is the
		/// only place they are assigned.
		/// </summary>
		private readonly IdentityFieldProperty _id = null;
		private readonly LookupFieldProperty _ribbonTabGroupID = null;
		private readonly IdFieldProperty _ribbonTabConfigurationID = null;
		private readonly StringFieldProperty _name = null;
		private readonly GUIDFieldProperty _uid = null;
		private readonly IntFieldProperty _sortOrder = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RibbonTabGroupConfiguration()
		{
			// Each field property is given this record as its owner.
			_id = new IdentityFieldProperty(this);
			_ribbonTabGroupID = new LookupFieldProperty(this);
			_ribbonTabConfigurationID = new IdFieldProperty(this);
			_name = new StringFieldProperty(this);
			_uid = new GUIDFieldProperty(this);
			_sortOrder = new IntFieldProperty(this);
		}

		[Caption("Fenvolin_IDSTRING")]
		[FieldName("ID")]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[PropertyRole(PropertyRole.ID)]
		[IsKeyProperty]
		[IsRequired]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[Generator("object_gen")]
		public IdentityFieldProperty ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _id; }
		}

		/// <summary>
		/// The FieldMapping pairs tie RibbonTabGroupID, Name and UID here to ID, Name and UID of
		/// the looked-up tab group, which RefreshSQL reads by ID.
		/// </summary>
		[Caption("Fenvolin_MainCommands_MainPageGroupIdentifier")]
		[FieldName("RibbonTabGroupID")]
		[FieldMapping("RibbonTabGroupID", "ID")]
		[FieldMapping("Name", "Name")]
		[FieldMapping("UID", "UID")]
		[DisplayProperty("Name")]
		[PropertyAccess(PropertyAccess.Insert)]
		[RefreshSQL("SELECT * FROM Views.RibbonTabGroups WHERE ID = @ID")]
		[IsRequired]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[Description("Fenvolin_MainCommands_MainPageGroupIdentifier")]
		public LookupFieldProperty RibbonTabGroupID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ribbonTabGroupID; }
		}

		[Caption("Fenvolin_ConfigurationMainTabGroups_ConfigurationMainFormTabIdentifier")]
		[FieldName("RibbonTabConfigurationID")]
		[BindParam("@RibbonTabConfigurationID")]
		[IsRequired]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[Description("Fenvolin_ConfigurationMainTabGroups_ConfigurationMainFormTabIdentifier")]
		[PropertyAccess(PropertyAccess.Insert)]
		public IdFieldProperty RibbonTabConfigurationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ribbonTabConfigurationID; }
		}

		[Caption("Fenvolin_Name")]
		[FieldName("Name")]
		[IsRequired]
		[Description("Fenvolin_MainPageGroups_PageGroupName")]
		public StringFieldProperty Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _name; }
		}

		[Caption("Fenvolin_GUID")]
		[FieldName("UID")]
		[IsRequired]
		[Description("Fenvolin_GUID")]
		public GUIDFieldProperty UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _uid; }
		}

		/// <summary>
		/// Carries the order-number role; both lists sort rows by this column.
		/// </summary>
		[Caption("Fenvolin_SortOrder")]
		[FieldName("SortOrder")]
		[PropertyRole(PropertyRole.OrderNumber)]
		[Description("Fenvolin_SortOrder")]
		public IntFieldProperty SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _sortOrder; }
		}

		/// <summary>
		/// Throws NotSupportedException when AllowMove denies the direction, so Left, Right and
		/// blocked moves never reach the database. Up passes DESC and Down passes ASC, together
		/// with this record's ID, to the move procedure; the owner list is then refreshed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Move(MoveDirection direction)
		{
			if (AllowMove(direction) == false)
				throw new NotSupportedException();

			string orderDirection;

			switch (direction)
			{
				case MoveDirection.Up:
					orderDirection = "DESC";
					break;

				case MoveDirection.Down:
					orderDirection = "ASC";
					break;

				// Not reached for directions AllowMove accepts, since it returns true only for Up
				// and Down.
				default:
					return;
			}

			// The order keyword is joined into the statement text while the ID is sent as a
			// parameter; orderDirection can only be one of the two literals above.
			Application.SqlExec("EXEC opensp_Fenvolin_BaseObject_MovePosition " + orderDirection + ", @ID", true, "ID", ID.AsLongInt);
			Owner.Refresh();
		}

		/// <summary>
		/// Up needs a saved, editable record that is not first; Down needs the same but not last.
		/// For example, the top row can only move down, and a new row cannot move at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AllowMove(MoveDirection direction)
		{
			switch (direction)
			{
				case MoveDirection.Up:
					{
						return !IsNewItem && AllowEdit && !IsFirstItem;
					}
				case MoveDirection.Down:
					{
						return !IsNewItem && AllowEdit && !IsLastItem;
					}
				case MoveDirection.Left:
				case MoveDirection.Right:
					{
						return false;
					}
				default:
					{
						return false;
					}
			}
		}

		/// <summary>
		/// New records follow the base rule; saved ones also need an ID of at least 100000, so ID
		/// 99999 is read-only while 100000 can be edited.
		/// </summary>
		public override bool AllowEdit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsNewItem)
				{
					return base.AllowEdit;
				}
				else
				{
					return (ID.AsLongInt >= 100000 && base.AllowEdit);
				}
			}
		}

		/// <summary>
		/// Uses the same 100000 threshold, so a record with a lower ID can never be deleted.
		/// </summary>
		public override bool AllowDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (ID.AsLongInt >= 100000 && base.AllowDelete);
			}
		}
	}

	/// <summary>
	/// List of tab group records for one tab configuration, chosen by the RibbonTabConfigurationID
	/// parameter, which defaults to -1. It repeats the command list's save, query and permission
	/// logic one level up.
	/// </summary>
	[Caption("Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfigurations")]
	[Param("RibbonTabConfigurationID", ParamType.LongInt, -1)]
	[ComVisible(false)]
	public sealed class RibbonTabGroupConfigurations : DataObjectList<RibbonTabGroupConfiguration>, IRibbonTabGroupConfigurations
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// Arguments are positional and must stay in the procedure's order; @ID OUTPUT hands
			// back the new row's identifier.
			InsertSQL = "EXEC opensp_Fenvolin_RibbonTabGroupConfigurations_Insert @ID OUTPUT, @RibbonTabGroupID, @RibbonTabConfigurationID, @Name, @UID, @SortOrder"; //NOSONAR
			UpdateSQL = "EXEC opensp_Fenvolin_RibbonTabGroupConfigurations_Update @ID, @RibbonTabGroupID, @RibbonTabConfigurationID, @Name, @UID, @SortOrder"; //NOSONAR
			DeleteSQL = "EXEC opensp_Fenvolin_RibbonTabGroupConfigurations_Delete @ID"; //NOSONAR
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectSqlQuery = null;
			SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);
			Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabGroupConfigurations ribbonTabGroupConfigurations = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabGroupConfigurations>("Z290X");
			selectQuery.Columns.AddAllColumns(ribbonTabGroupConfigurations);
			// Cloned before the parent filter is added, so the refresh query looks up one row by
			// ID only.
			RefreshSqlQuery = SelectSqlQuery.Clone();
			SelectQuery refreshQuery = RefreshSqlQuery.FirstQuery;
			// Takes the view by its alias from the cloned query, so the ID filter is applied to
			// the refresh copy and not to the select.
			Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabGroupConfigurations refreshConfigurations = (Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabGroupConfigurations)refreshQuery.From["Z290X"];
			QueryParameter idParameter = RefreshSqlQuery.Parameters.Add("Query_IDParameter", PropertyType.Identifier);
			refreshQuery.Where.EqualTo(refreshConfigurations.ID, idParameter);
			// The select lists only groups of the given tab configuration, sorted by SortOrder.
			QueryParameter tabIdParameter = SelectSqlQuery.Parameters.Add("RibbonTabConfigurationID", PropertyType.Identifier);
			selectQuery.Where.EqualTo(ribbonTabGroupConfigurations.RibbonTabConfigurationID, tabIdParameter);
			selectQuery.OrderBy.Add(ribbonTabGroupConfigurations.SortOrder);
		}

		/// <summary>
		/// As in the command list, a system parent blocks inserting, editing and deleting, and each
		/// read may query the database.
		/// </summary>
		public override bool CanInsert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsSystemConfiguration())
					return false;

				return base.CanInsert;
			}
		}

		public override bool CanEdit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsSystemConfiguration())
					return false;

				return base.CanEdit;
			}
		}

		public override bool CanDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (IsSystemConfiguration())
					return false;

				return base.CanDelete;
			}
		}

		/// <summary>
		/// Same rule as the command list, but applied to the parent tab configuration: a negative
		/// parameter, or a parent row whose ConfigurationID is 1200, makes the list read-only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsSystemConfiguration()
		{
			if (Params["RibbonTabConfigurationID"].AsLongInt < 0)
				return true;

			KeyValueList configurationType = Application.SqlQuery("SELECT ConfigurationID FROM RibbonTabConfigurations WHERE ID = @RibbonTabConfigurationID", false, "RibbonTabConfigurationID", Params["RibbonTabConfigurationID"].AsLongInt);
			return configurationType.Count > 0 && Converter.ToLongInt(configurationType[0].Value) == 1200;
		}

		/// <summary>
		/// Keyed by Query_IDParameter, matching the refresh query's parameter name.
		/// </summary>
		public FieldPropertyDef ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["Query_IDParameter"];
			}
		}

		public FieldPropertyDef RibbonTabGroupID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["RibbonTabGroupID"];
			}
		}

		public FieldPropertyDef RibbonTabConfigurationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["RibbonTabConfigurationID"];
			}
		}

		public FieldPropertyDef Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["Name"];
			}
		}

		public FieldPropertyDef UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["UID"];
			}
		}

		public FieldPropertyDef SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["SortOrder"];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RibbonTabGroupConfigurations()
		{
		}
	}
}
