/*
 * Maps ribbon tabs and their groups onto the tables Fenvolin_MainPages and
 * Fenvolin_MainPageGroups. Each table has a record class that holds typed field properties and a
 * list class that holds the SQL. The list classes set fixed insert, update and delete statements
 * in Created. In BuildQuery they build a select query and a refresh query, where the refresh query
 * is the select narrowed to a single ID. Group lists are further narrowed by RibbonTabID, so one
 * list holds the groups of a single tab. Records get a fresh Guid in UID when first initialized,
 * and editing and deletion are gated on the ID value.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// One row of Fenvolin_MainPageGroups. Its four field properties are created in the constructor
	/// with this record as owner and are exposed through read-only properties whose attributes map
	/// each one to a column.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_MainPageGroups_Group")]
	public sealed class RibbonTabGroup : DataObject, Zenvidex.Fenvolin.Data.IRibbonTabGroup
	{
		/// <summary>
		/// Readonly and assigned once in the constructor, so each property getter returns the same
		/// field object for the whole life of the record.
		/// </summary>
		private readonly Zenvidex.Fenvolin.Data.IdentityFieldProperty fld_ID;
		private readonly Zenvidex.Fenvolin.Data.IdFieldProperty fld_RibbonTabID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fld_Name;
		private readonly Zenvidex.Fenvolin.Data.GUIDFieldProperty fld_UID;

		 [Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.ID)]
		 [Zenvidex.Fenvolin.Data.Generator("object_gen")]
		 [Zenvidex.Fenvolin.Data.ObjectType(Zenvidex.Fenvolin.Data.SystemObjectTypes.NotObjects)]
		 [Zenvidex.Fenvolin.Data.IsKeyProperty]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		 [Zenvidex.Fenvolin.Data.FieldName("ID")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_IDSTRING")]
		 public Zenvidex.Fenvolin.Data.IdentityFieldProperty ID
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_ID;
			}
		}
		
		 [Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.OwnerID)]
		 [Zenvidex.Fenvolin.Data.ObjectType(Zenvidex.Fenvolin.Data.SystemObjectTypes.NotObjects)]
		 [Zenvidex.Fenvolin.Data.IsKeyProperty]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.Description("Fenvolin_MainPageGroups_MainPageIdentifier")]
		 [Zenvidex.Fenvolin.Data.BindParam("@RibbonTabID")]
		 [Zenvidex.Fenvolin.Data.FieldName("RibbonTabID")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_MainPageGroups_MainPageIdentifier")]
		 public Zenvidex.Fenvolin.Data.IdFieldProperty RibbonTabID
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_RibbonTabID;
			}
		}
		
		 /// <summary>
		 /// Name and UID both allow insert and edit and are required. UID needs no input for new
		 /// items because InitializeInternal fills it.
		 /// </summary>
		 [Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.Description("Fenvolin_MainPageGroups_PageGroupName")]
		 [Zenvidex.Fenvolin.Data.FieldName("Name")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_Name")]
		 public Zenvidex.Fenvolin.Data.StringFieldProperty Name
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_Name;
			}
		}
		
		 [Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.Description("Fenvolin_GUID")]
		 [Zenvidex.Fenvolin.Data.FieldName("UID")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_GUID")]
		 public Zenvidex.Fenvolin.Data.GUIDFieldProperty UID
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_UID;
			}
		}
		
		/// <summary>
		/// Every field property receives this record as its owner, which is how the fields are
		/// bound to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabGroup()
			: base() 
		{
			this.fld_ID = new Zenvidex.Fenvolin.Data.IdentityFieldProperty(this);
			this.fld_RibbonTabID = new Zenvidex.Fenvolin.Data.IdFieldProperty(this);
			this.fld_Name = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			this.fld_UID = new Zenvidex.Fenvolin.Data.GUIDFieldProperty(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// Only new items get a fresh Guid. Existing items keep the UID they were read with,
			// and UPDATE writes that value back.
			if (this.IsNewItem)
			{
				this.UID.AsGuid = System.Guid.NewGuid();
			}
		}
		
		public override bool AllowEdit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A new item is judged by base.AllowEdit alone, whatever its ID field holds. An
				// existing item also needs an ID of at least 100000: ID 42 gives false, while ID
				// 100005 gives whatever base.AllowEdit returns.
				if (this.IsNewItem)
				{
					return base.AllowEdit;
				}
				return this.ID.AsLongInt >= 100000L && base.AllowEdit;
			}
		}
		
		public override bool AllowDelete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Unlike AllowEdit, this has no new-item branch, so the ID threshold always
				// applies together with base.AllowDelete. ID 99999 gives false, and ID 100000 gives
				// the base result.
				return this.ID.AsLongInt >= 100000L && base.AllowDelete;
			}
		}
	}

	/// <summary>
	/// List of groups declared with a LongInt RibbonTabID parameter that defaults to -1. It shares
	/// its name with the parameter BuildQuery adds to the select filter.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_LangId_Groups")]
	[Param("RibbonTabID", Zenvidex.Fenvolin.Data.ParamType.LongInt,-1)]
	public sealed class RibbonTabGroups : DataObjectList<Zenvidex.Fenvolin.Data.RibbonTabGroup>, Zenvidex.Fenvolin.Data.IRibbonTabGroups
	{

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// The RETURNING clause hands back the generated ID and RibbonTabID in the same
			// statement, so no second query is needed to learn the new key.
			this.InsertSQL = @"INSERT INTO [Fenvolin_MainPageGroups] ([RibbonTabID], [Name], [UID], [_rev_guid]) VALUES (@RibbonTabID, @Name, @UID, @_rev_guid) RETURNING [ID], [RibbonTabID]";
			// The row must match both the ID and a _changed_guid equal to the value bound from
			// @!modified._changed_guid. If the stored guid differs, no row matches and nothing is
			// updated.
			this.UpdateSQL = @"UPDATE [Fenvolin_MainPageGroups] SET [RibbonTabID] = @RibbonTabID, [Name] = @Name, [UID] = @UID, [_rev_guid] = @_rev_guid WHERE ([ID] = @ID) AND ([_changed_guid] = @!modified._changed_guid)";
			// Uses the same two-part condition as UpdateSQL, so a row whose _changed_guid no
			// longer matches is not deleted.
			this.DeleteSQL = @"DELETE FROM [Fenvolin_MainPageGroups] WHERE ([ID] = @ID) AND ([_changed_guid] = @!modified._changed_guid)";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			this.SelectSqlQuery = null;
			var query = this.SelectSqlQuery.CreateQuery();
			this.SelectSqlQuery.Add(query);
			// The view is registered under the alias MainPageGroups, and the refresh query below
			// looks it up by that same string.
			var groups = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabGroups>(@"MainPageGroups");
			query.Columns.AddAllColumns(groups);
			// The refresh query is cloned from the select after all view columns are added but
			// before the tab filter is attached. It then receives only an ID condition, so a
			// refresh reads back a single record by its key.
			this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
			var refreshQuery = this.RefreshSqlQuery.FirstQuery;
			// The cast has to name the same view type added above, otherwise it throws
			// InvalidCastException.
			var refreshGroups = (Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabGroups)refreshQuery.From["MainPageGroups"];
			var idParameter = this.RefreshSqlQuery.Parameters.Add("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			refreshQuery.Where.EqualTo(refreshGroups.ID, idParameter);
			// Only the select query is narrowed by tab. For example, a RibbonTabID parameter of 7
			// loads just the groups whose RibbonTabID column is 7.
			var tabIdParameter = this.SelectSqlQuery.Parameters.Add("RibbonTabID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			query.Where.EqualTo(groups.RibbonTabID, tabIdParameter);
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef ID
		{ 
			 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Looks the definition up by column name, which must match the FieldName attribute
				// on RibbonTabGroup. The cast throws if the entry is not a FieldPropertyDef.
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["ID"];
			}
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef RibbonTabID
		{ 
			 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["RibbonTabID"];
			}
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef Name
		{ 
			 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["Name"];
			}
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef UID
		{ 
			 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["UID"];
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabGroups()
			: base()
		{
		}
	}

	/// <summary>
	/// One row of Fenvolin_MainPages. It follows the same pattern as RibbonTabGroup but has no
	/// owner field, since tabs stand alone.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_MainPages_Page")]
	public sealed class RibbonTab : DataObject, Zenvidex.Fenvolin.Data.IRibbonTab
	{
		private readonly Zenvidex.Fenvolin.Data.IdentityFieldProperty fld_ID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fld_Name;
		private readonly Zenvidex.Fenvolin.Data.GUIDFieldProperty fld_UID;

		 /// <summary>
		 /// Same key setup as the group ID: required, a key, and tied to the object_gen generator.
		 /// </summary>
		 [Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.ID)]
		 [Zenvidex.Fenvolin.Data.Generator("object_gen")]
		 [Zenvidex.Fenvolin.Data.ObjectType(Zenvidex.Fenvolin.Data.SystemObjectTypes.NotObjects)]
		 [Zenvidex.Fenvolin.Data.IsKeyProperty]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		 [Zenvidex.Fenvolin.Data.FieldName("ID")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_IDSTRING")]
		 public Zenvidex.Fenvolin.Data.IdentityFieldProperty ID
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_ID;
			}
		}
		
		 [Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.Description("Fenvolin_RibbonPages_PageName")]
		 [Zenvidex.Fenvolin.Data.FieldName("Name")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_Name")]
		 public Zenvidex.Fenvolin.Data.StringFieldProperty Name
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_Name;
			}
		}
		
		 /// <summary>
		 /// Required and editable. InitializeInternal fills it for new tabs, so callers need not
		 /// set it.
		 /// </summary>
		 [Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
		 [Zenvidex.Fenvolin.Data.IsRequired]
		 [Zenvidex.Fenvolin.Data.FieldName("UID")]
		 [Zenvidex.Fenvolin.Data.Caption("Fenvolin_GUID")]
		 public Zenvidex.Fenvolin.Data.GUIDFieldProperty UID
		 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.fld_UID;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTab()
			: base() 
		{
			// Each field property is bound to this record as owner, and the readonly fields are
			// set only here.
			this.fld_ID = new Zenvidex.Fenvolin.Data.IdentityFieldProperty(this);
			this.fld_Name = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
			this.fld_UID = new Zenvidex.Fenvolin.Data.GUIDFieldProperty(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// A new tab gets a fresh Guid, while a tab read from the table keeps its stored UID.
			if (this.IsNewItem)
			{
				this.UID.AsGuid = System.Guid.NewGuid();
			}
		}
		
		public override bool AllowEdit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// For new tabs only the base rule applies. For existing tabs an ID below 100000
				// makes the tab read-only: ID 12 gives false, and ID 250000 gives base.AllowEdit.
				if (this.IsNewItem)
				{
					return base.AllowEdit;
				}
				return this.ID.AsLongInt >= 100000L && base.AllowEdit;
			}
		}
		
		public override bool AllowDelete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// There is no new-item branch here; the result is true only when the ID is at
				// least 100000 and base.AllowDelete is true.
				return this.ID.AsLongInt >= 100000L && base.AllowDelete;
			}
		}
	}

	/// <summary>
	/// List of all tabs. It declares no parameter, so its select query has no WHERE clause and
	/// loads every row of the view.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_LangId_Pages")]
	public sealed class RibbonTabs : DataObjectList<Zenvidex.Fenvolin.Data.RibbonTab>, Zenvidex.Fenvolin.Data.IRibbonTabs
	{

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// The insert returns only the generated ID, because tabs have no owner column to hand
			// back.
			this.InsertSQL = @"INSERT INTO [Fenvolin_MainPages] ([Name], [UID], [_rev_guid]) VALUES (@Name, @UID, @_rev_guid) RETURNING [ID]";
			// The update only succeeds when the stored _changed_guid still equals the bound
			// @!modified._changed_guid. Otherwise it matches no row.
			this.UpdateSQL = @"UPDATE [Fenvolin_MainPages] SET [Name] = @Name, [UID] = @UID, [_rev_guid] = @_rev_guid WHERE ([ID] = @ID) AND ([_changed_guid] = @!modified._changed_guid)";
			// Guarded the same way, so a tab whose _changed_guid has moved on is not deleted.
			this.DeleteSQL = @"DELETE FROM [Fenvolin_MainPages] WHERE ([ID] = @ID) AND ([_changed_guid] = @!modified._changed_guid)";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			this.SelectSqlQuery = null;
			var query = this.SelectSqlQuery.CreateQuery();
			this.SelectSqlQuery.Add(query);
			var tabs = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabs>(@"MainPages");
			query.Columns.AddAllColumns(tabs);
			// The refresh query is cloned from the full select and then narrowed to a single ID,
			// so a refresh reloads one tab with the same columns.
			this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
			var refreshQuery = this.RefreshSqlQuery.FirstQuery;
			var refreshTabs = (Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabs)refreshQuery.From["MainPages"];
			var idParameter = this.RefreshSqlQuery.Parameters.Add("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			refreshQuery.Where.EqualTo(refreshTabs.ID, idParameter);
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef ID
		{ 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			 get
			{
				// Name-based lookup that must agree with the FieldName attributes on RibbonTab.
				// The cast fails if the entry is of another type.
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["ID"];
			}
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef Name
		{ 
			 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["Name"];
			}
		}
		
		public Zenvidex.Fenvolin.Data.FieldPropertyDef UID
		{ 
			 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (Zenvidex.Fenvolin.Data.FieldPropertyDef)this.PropertyDefs["UID"];
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabs()
			: base()
		{
		}
	}
}
