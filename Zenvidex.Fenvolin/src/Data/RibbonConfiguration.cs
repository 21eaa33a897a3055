/*
 * Maps ribbon tab configurations and ribbon commands to data objects. RibbonTabConfiguration and
 * RibbonCommand are single rows whose field objects are created in their constructors;
 * RibbonTabConfigurations and RibbonCommands are the lists that load, insert, update and delete
 * those rows. Each list sets its insert, update and delete SQL in Created and builds its select
 * and refresh queries in BuildQuery. The refresh query is a clone of the select narrowed to one
 * ID, so a single row can be reread after a save. Rows decide their own edit, delete and move
 * rights from their ID, while the tab list refuses every change for a system configuration.
 */
namespace Zenvidex.Fenvolin.Data
{
  using Zenvidex.Fenvolin;
  using Zenvidex.Fenvolin.QB;
  using Zenvidex.Fenvolin.QB.Schema;
  
  #region RibbonTabConfiguration
  
  [Caption("Fenvolin_ConfigurationMainTabs_MainTabConfiguration")]
  [System.Runtime.InteropServices.ComVisible(false)]
  public sealed class RibbonTabConfiguration : DataObject, IRibbonTabConfiguration, ISupportOrdering
  {
    #region Constructors
    
    #pragma warning disable 1591
    
    /// <summary>
    /// Each field object is bound to this row when it is created and is never replaced, because the
    /// backing fields are readonly and are exposed only through getters.
    /// </summary>
    public RibbonTabConfiguration()
    	: base()
    {
    	this._id = new IdentityFieldProperty(this);
    	this._ribbonTabID = new LookupFieldProperty(this);
    	this._sortOrder = new IntFieldProperty(this);
    	this._configurationID = new IdFieldProperty(this);
    	this._name = new StringFieldProperty(this);
    	this._uid = new GUIDFieldProperty(this);
    }
    
    #pragma warning restore 1591
    
    #endregion
    
    #region Fields
    
    private readonly IdentityFieldProperty _id;

    private readonly LookupFieldProperty _ribbonTabID;

    private readonly IntFieldProperty _sortOrder;

    private readonly IdFieldProperty _configurationID;

    private readonly StringFieldProperty _name;

    private readonly GUIDFieldProperty _uid;
    #endregion
    
    #region Properties
    
    [Caption("Fenvolin_IDSTRING")]
    [FieldName("ID")]
    [IsKeyProperty]
    [Generator("object_gen")]
    [ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
    [PropertyRoleAttribute(PropertyRole.ID)]
    [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
    [IsRequired]
    public IdentityFieldProperty ID
    {
      get
      {
        return this._id;
      }
    }
    
    [FieldName("RibbonTabID")]
    [FieldMappingAttribute("UID", "UID")]
    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [IsRequired]
    [FieldMappingAttribute("RibbonTabID", "ID")]
    [ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
    [FieldMappingAttribute("Name", "Name")]
    [Caption("Fenvolin_MainPageGroups_MainPageIdentifier")]
    [Description("Fenvolin_MainPageGroups_MainPageIdentifier")]
    [DisplayProperty("Name")]
    [RefreshSQL("SELECT * FROM Views.RibbonTabs WHERE ID = @ID")]
    public LookupFieldProperty RibbonTabID
    {
      get
      {
        return this._ribbonTabID;
      }
    }
    
    /// <summary>
    /// Move rewrites this column directly in the database, and the owning list loads rows ordered
    /// by it.
    /// </summary>
    [Caption("Fenvolin_SortOrder")]
    [Description("Fenvolin_SortOrder")]
    [PropertyRoleAttribute(PropertyRole.OrderNumber)]
    [FieldName("SortOrder")]
    public IntFieldProperty SortOrder
    {
      get
      {
        return this._sortOrder;
      }
    }
    
    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [Description("Fenvolin_DetailForms_ConfigurationIdentifier")]
    [BindParam("@ConfigurationID")]
    [ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
    [IsRequired]
    [Caption("Fenvolin_DetailForms_ConfigurationIdentifier")]
    [FieldName("ConfigurationID")]
    public IdFieldProperty ConfigurationID
    {
      get
      {
        return this._configurationID;
      }
    }
    
    [Description("Fenvolin_RibbonPages_PageName")]
    [Caption("Fenvolin_Name")]
    [IsRequired]
    [FieldName("Name")]
    public StringFieldProperty Name
    {
      get
      {
        return this._name;
      }
    }
    
    [Caption("Fenvolin_GUID")]
    [Description("Fenvolin_GUID")]
    [IsRequired]
    [FieldName("UID")]
    public GUIDFieldProperty UID
    {
      get
      {
        return this._uid;
      }
    }

    #endregion
    
    #region Methods
    
    /// <summary>
    /// Callers should check AllowMove first, because a refused direction throws instead of
    /// returning quietly.
    /// </summary>
    public void Move(MoveDirection direction)
    {
    	if (!this.AllowMove(direction))
    	{
    		throw new System.NotSupportedException();
    	}
    	
    	string next;
    	
    	// The direction only chooses which column of the derived table is written back. Up takes
    	// the LAG column (prev) and Down takes the LEAD column (next).
    	switch (direction)
    	{
    		case MoveDirection.Up:
    			next = "prev";
    			break;
    		case MoveDirection.Down:
    			next = "next";
    			break;
    		default:
    			return;
    	}

    	// One statement swaps this tab with its neighbour. The derived table computes, over the rows
    	// of this tab's configuration ordered by SortOrder, each row's neighbouring SortOrder and ID.
    	// The outer where keeps the derived row for @id1 and matches it to this row and the
    	// neighbour by ID. This row takes the neighbour's SortOrder and the neighbour takes this
    	// row's. The column name is concatenated from the two literals above, never from
    	// caller input.
    	this.Application.SqlExec("update RibbonTabConfigurations set SortOrder = case when RibbonTabConfigurations.ID = @id1 then tmp." + next + " else tmp.SortOrder end from " + 
    		"(select R2.ID, R2.SortOrder, LAG(R2.SortOrder) over (order by R2.SortOrder, R2.ID) prev, LEAD(R2.SortOrder) over (order by R2.SortOrder, R2.ID) next, " +
    		"LAG(R2.ID) over (order by R2.SortOrder, R2.ID) prevID, LEAD(R2.ID) over (order by R2.SortOrder, R2.ID) nextID from RibbonTabConfigurations R1 " +
    		"inner join RibbonTabConfigurations R2 on R1.ID = @id1 and R1.ConfigurationID = R2.ConfigurationID) tmp " +
    		"where tmp.ID = @id1 and RibbonTabConfigurations.ID in (tmp.ID, tmp." + next + "ID)", 
    		true, "@id1", this.ID.AsLongInt);

    	// The update bypassed the in-memory rows, so the owner list is reloaded to pick up the new
    	// SortOrder values and the new first and last positions.
    	this.Owner.Refresh();
    }
    
    /// <summary>
    /// Unsaved rows cannot move because the SQL needs a stored ID. The first row cannot go up and
    /// the last cannot go down. In a list of three rows, only the middle one may move both ways,
    /// and any direction other than Up or Down is refused.
    /// </summary>
    public bool AllowMove(MoveDirection direction)
    {
    	switch (direction)
    	{
    		case MoveDirection.Up:
		    	return !this.IsNewItem && this.AllowEdit && !this.IsFirstItem;
		    case MoveDirection.Down:
		    	return !this.IsNewItem && this.AllowEdit && !this.IsLastItem;
    		default:
    			return false;
    	}
    }
    
    /// <summary>
    /// A saved row is editable only when its ID is at least 100000 and the base class also allows
    /// it. For example, ID 99999 is read-only and ID 100000 is editable. A new row has no stored ID
    /// yet, so only the base rule applies to it.
    /// </summary>
    public override bool AllowEdit
    {
      get
      {
        if (this.IsNewItem)
          return base.AllowEdit;
        else
          return this.ID.AsLongInt >= 100000 && base.AllowEdit;
      }
    }
    
    /// <summary>
    /// Deletion uses the same ID threshold, combined with the base delete right.
    /// </summary>
    public override bool AllowDelete
    {
      get
      {
        return this.ID.AsLongInt >= 100000 && base.AllowDelete;
      }
    }

    #endregion    
  }
  
  #endregion
  
  #region RibbonTabConfigurations
  
  /// <summary>
  /// The ConfigurationID parameter defaults to -1. IsSystemConfiguration treats any negative value
  /// as a system configuration, so a list opened without a configuration refuses insert, edit and
  /// delete.
  /// </summary>
  [Caption("Fenvolin_ConfigurationMainTabs_MainTabConfigurations")]
  [System.Runtime.InteropServices.ComVisible(false)]
  [Param("ConfigurationID", ParamType.LongInt, -1)]
  public sealed class RibbonTabConfigurations : DataObjectList<RibbonTabConfiguration>, IRibbonTabsConfiguration
  {
    #region Methods

    protected override void Created()
    {
      base.Created();
      {
        // After the insert, the row is read back by @@identity so the generated ID and any
        // defaults reach the in-memory row. The delete statement returns a row only when
        // @@rowcount shows a row was actually removed.
        this.InsertSQL = @"insert into #ownerschema#.RibbonTabConfigurations(UID, ConfigurationID, Name, SortOrder, RibbonTabID) values(@UID, @ConfigurationID, @Name, @SortOrder, @RibbonTabID);
                    select * from #ownerschema#.RibbonTabConfigurations where ID = @@identity";
        this.UpdateSQL = @"update #ownerschema#.RibbonTabConfigurations with(updlock) set UID=@UID, ConfigurationID=@ConfigurationID, Name=@Name, SortOrder=@SortOrder, RibbonTabID=@RibbonTabID where ID=@ID;
                    select * from #ownerschema#.RibbonTabConfigurations where ID = @ID";
        this.DeleteSQL = @"delete from #ownerschema#.RibbonTabConfigurations where ID=@ID;
                    select null where @@rowcount > 0";
      }
    }

    protected override void BuildQuery()
    {
      base.BuildQuery();
      
      this.SelectSqlQuery = null;
      {
        Zenvidex.Fenvolin.QB.SelectQuery selectQuery;
        {
          selectQuery = this.SelectSqlQuery.CreateQuery();
          this.SelectSqlQuery.Add(selectQuery);
        }
        Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabConfigurations v = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabConfigurations>("v");
        selectQuery.Columns.AddAllColumns(v);
        // The refresh query is cloned before the ConfigurationID filter and the ordering are
        // added. It is then narrowed to a single @ID, so refreshing one row needs no configuration
        // parameter.
        this.RefreshSqlQuery = SelectSqlQuery.Clone();
        {
          Zenvidex.Fenvolin.QB.SelectQuery refreshQuery = this.RefreshSqlQuery.FirstQuery;
          Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabConfigurations refreshView = (Zenvidex.Fenvolin.QB.Schema.Views.RibbonTabConfigurations)refreshQuery.From["v"];
          Zenvidex.Fenvolin.QB.QueryParameter ID = this.RefreshSqlQuery.Parameters.Add("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
          refreshQuery.Where.Clear();
          refreshQuery.Where.EqualTo(refreshView.ID, ID);
        }
        // The select loads only the tabs of the list's configuration, ordered by SortOrder.
        Zenvidex.Fenvolin.QB.QueryParameter ConfigurationID = this.SelectSqlQuery.Parameters.Add("ConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        selectQuery.Where.EqualTo(v.ConfigurationID, ConfigurationID);
        selectQuery.OrderBy.Add(v.SortOrder);
      }
    }

    #endregion
    
    #region IsSystemConfiguration

    /// <summary>
    /// A configuration counts as system when its ID is negative, as with the default -1, or exactly
    /// 1200. For example, 1200 and -1 return true, while 1201 and 0 return false.
    /// </summary>
    private bool IsSystemConfiguration()
    {
    	if (this.Params["ConfigurationID"].AsLongInt < 0)
    		return true;
    	else
    		return this.Params["ConfigurationID"].AsLongInt == 1200;
    }

    #endregion
    
    #region Properties
    
    /// <summary>
    /// Insert, edit and delete are all blocked for a system configuration, whatever the base list
    /// would allow.
    /// </summary>
    public override bool CanInsert
    {
      get
      {
        if (this.IsSystemConfiguration())
          return false;
        else
          return base.CanInsert;
      }
    }
    
    public override bool CanEdit
    {
      get
      {
        if (this.IsSystemConfiguration())
          return false;
        else
          return base.CanEdit;
      }
    }
    
    public override bool CanDelete
    {
      get
      {
        if (this.IsSystemConfiguration())
          return false;
        else
          return base.CanDelete;
      }
    }

    #endregion
    
    #region System properties
    
    /// <summary>
    /// These definitions are looked up by field name in PropertyDefs. The cast throws
    /// InvalidCastException if a definition is not a FieldPropertyDef.
    /// </summary>
    public FieldPropertyDef ID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["ID"];
      }
    }
    
    public FieldPropertyDef RibbonTabID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["RibbonTabID"];
      }
    }
    
    public FieldPropertyDef SortOrder
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["SortOrder"];
      }
    }
    
    public FieldPropertyDef ConfigurationID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["ConfigurationID"];
      }
    }
    
    public FieldPropertyDef Name
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["Name"];
      }
    }
    
    public FieldPropertyDef UID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["UID"];
      }
    }
    #endregion    
  }
  
  #endregion
  
  #region RibbonCommand
  
  [Caption("Fenvolin_MainCommands_Command")]
  [System.Runtime.InteropServices.ComVisible(false)]
  public sealed class RibbonCommand : DataObject, IRibbonCommand
  {
    #region Constructors
    
    #pragma warning disable 1591
    
    /// <summary>
    /// The fields are created in a different order than they are declared. That is harmless because
    /// each readonly field is assigned exactly once.
    /// </summary>
    public RibbonCommand()
    	: base()
    {
    	this.cwt = new IdentityFieldProperty(this);
    	this._queryID = new LookupFieldProperty(this);
    	this._customObjectID = new LookupFieldProperty(this);
    	this._formClassName = new StringFieldProperty(this);
    	this.cwz = new GUIDFieldProperty(this);
    	this._showAsDialog = new BoolFieldProperty(this);
    	this._customObjectTypeName = new StringFieldProperty(this);
    	this._queryNotation = new StringFieldProperty(this);
    	this._useInSystemConfiguration = new BoolFieldProperty(this);
    }
    
    #pragma warning restore 1591
    
    #endregion
    
    #region Fields
    
    private readonly IdentityFieldProperty cwt;

    private readonly LookupFieldProperty _queryID;

    private readonly StringFieldProperty _queryNotation;

    private readonly LookupFieldProperty _customObjectID;

    private readonly StringFieldProperty _customObjectTypeName;

    private readonly StringFieldProperty _formClassName;

    private readonly GUIDFieldProperty cwz;

    private readonly BoolFieldProperty _showAsDialog;

    private readonly BoolFieldProperty _useInSystemConfiguration;
    #endregion
    
    #region Properties
    
    [IsKeyProperty]
    [IsRequired]
    [ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
    [PropertyRoleAttribute(PropertyRole.ID)]
    [Caption("Fenvolin_IDSTRING")]
    [Generator("object_gen")]
    [FieldName("ID")]
    [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
    public IdentityFieldProperty ID
    {
      get
      {
        return this.cwt;
      }
    }
    
    [Caption("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
    [FieldMappingAttribute("QueryID", "ID")]
    [Description("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
    [FieldMappingAttribute("QueryNotation", "Notation")]
    [DisplayProperty("QueryNotation")]
    [RefreshSQL("select * from Views.Queries where ID = @ID")]
    [FieldName("QueryID")]
    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [ObjectTypeAttribute(SystemObjectTypes.Queries)]
    public LookupFieldProperty QueryID
    {
      get
      {
        return this._queryID;
      }
    }
    
    [Caption("Fenvolin_DetailForms_QueryNotation")]
    [FieldName("QueryNotation")]
    [Description("Fenvolin_DetailForms_QueryNotation")]
    public StringFieldProperty QueryNotation
    {
      get
      {
        return this._queryNotation;
      }
    }
    
    [FieldMappingAttribute("CustomObjectTypeName", "Name")]
    [DisplayProperty("CustomObjectTypeName")]
    [FieldMappingAttribute("CustomObjectID", "ID")]
    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [Description("Fenvolin_MainCommands_CustomObjectIdentifier")]
    [Caption("Fenvolin_MainCommands_CustomObjectIdentifier")]
    [RefreshSQL("SELECT * FROM Views.ObjectTypes WHERE ID = @ID")]
    [FieldName("CustomObjectID")]
    [ObjectTypeAttribute(SystemObjectTypes.CustomObjects)]
    public LookupFieldProperty CustomObjectID
    {
      get
      {
        return this._customObjectID;
      }
    }
    
    [Caption("Fenvolin_MainCommands_CustomObjectTypeName")]
    [Description("Fenvolin_MainCommands_CustomObjectTypeName")]
    [FieldName("CustomObjectTypeName")]
    public StringFieldProperty CustomObjectTypeName
    {
      get
      {
        return this._customObjectTypeName;
      }
    }
    
    /// <summary>
    /// Required and settable only on insert. InternalPropAllowEdit also locks it as soon as it
    /// holds a non-empty value.
    /// </summary>
    [FieldName("FormClassName")]
    [Caption("Fenvolin_DetailForms_FormClassName")]
    [Description("Fenvolin_DetailForms_FormClassName")]
    [PropertyAccessAttribute(PropertyAccess.Insert)]
    [IsRequired]
    public StringFieldProperty FormClassName
    {
      get
      {
        return this._formClassName;
      }
    }
    
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [IsRequired]
    [FieldName("UID")]
    [Caption("Fenvolin_GUID")]
    [Description("Fenvolin_GUID")]
    public GUIDFieldProperty UID
    {
      get
      {
        return this.cwz;
      }
    }
    
    [Description("Fenvolin_MainCommands_ShowFormAsDialog")]
    [Caption("Fenvolin_MainCommands_ShowFormAsDialog")]
    [DefaultValue(false)]
    [FieldName("ShowAsDialog")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    public BoolFieldProperty ShowAsDialog
    {
      get
      {
        return this._showAsDialog;
      }
    }
    
    [FieldName("UseInSystemConfiguration")]
    [Caption("Fenvolin_RibbonCommands_UseInSystemConfiguration")]
    [DefaultValue(false)]
    [Description("Fenvolin_RibbonCommands_UseInSystemConfiguration")]
    public BoolFieldProperty UseInSystemConfiguration
    {
      get
      {
        return this._useInSystemConfiguration;
      }
    }
    
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Only new rows get a fresh GUID here. Rows loaded from the database keep their stored UID.
    /// </summary>
    protected internal override void InitializeInternal()
    {
    	base.InitializeInternal();
    	
    	if (this.IsNewItem)
    	{
    		this.UID.AsGuid = System.Guid.NewGuid();
    	}
    }
    
    /// <summary>
    /// FormClassName becomes read-only as soon as it holds any non-empty text. UID is read-only for
    /// rows whose ID is below 100000. Every other property, and every case not covered by these two
    /// checks, falls through to the base rule.
    /// </summary>
    protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
    {
    	if (prop == this.FormClassName && !string.IsNullOrEmpty(this.FormClassName.AsString))
    		return false;
    
    	if(prop == this.UID && this.ID.AsLongInt < 100000)
    		return false;
    
    	return base.InternalPropAllowEdit(prop, allow);
    }
    
    /// <summary>
    /// Deletion requires an ID of at least 100000 together with the base delete right, so ID 500 can
    /// never be deleted.
    /// </summary>
    public override bool AllowDelete
    {
      get
      {
        return this.ID.AsLongInt >= 100000 && base.AllowDelete;
      }
    }
    
    private bool IsSystemConfiguration()
    {
    	return this.UseInSystemConfiguration.AsBoolean;
    }

    #endregion    
  }
  
  #endregion
  
  #region RibbonCommands
  
  [System.Runtime.InteropServices.ComVisible(false)]
  [Caption("Fenvolin_MainCommands_Commands")]
  public sealed class RibbonCommands : DataObjectList<RibbonCommand>, IRibbonCommands
  {
    #region Methods

    protected override void Created()
    {
      base.Created();
      {
        // The category column is always written as the constant 1 rather than taken from the row.
        // The statement then selects the inserted row from Views.RibbonCommands by its new identity.
        this.InsertSQL = 
        		"insert into #ownerschema#.RibbonCommands(UID, FormClassName, QueryID, CustomObjectID, BeginGroup, ShowAsDialog, RibbonCommandCategoryID, UseInSystemConfiguration) " + 
        		"values(@UID, @FormClassName, @QueryID, @CustomObjectID, @BeginGroup, @ShowAsDialog, 1 /* cat_system */, @UseInSystemConfiguration); " +
                "select * from Views.RibbonCommands where ID = scope_identity()";

        // The update runs only when the not-exists subquery finds no RibbonTabCommands link for
        // this command. That subquery joins through tab configurations in configurations 1000 to
        // 2000 and in configuration 1200. If such a link exists, no row is changed.
        this.UpdateSQL = 
        		"update #ownerschema#.RibbonCommands with(updlock) set UID=@UID, FormClassName=@FormClassName, QueryID=@QueryID, CustomObjectID=@CustomObjectID, BeginGroup=@BeginGroup, ShowAsDialog=@ShowAsDialog, UseInSystemConfiguration = @UseInSystemConfiguration " +
        		" output deleted.ID, inserted.ID " +
        		" where ID = @ID and not exists( " +
        		" select * from RibbonTabCommands RTC " +
        		" inner join RibbonTabConfigurations RTC1 on RTC.RibbonTabID = RTC1.RibbonTabID and RTC.ConfigurationID between 1000 and 2000 " + 
        		" inner join RibbonTabConfigurations RTC2 on RTC2.ConfigurationID = 1200 and RTC2.RibbonTabID = RTC1.ID " +
        		" inner join RibbonTabConfigurations RTC3 on RTC3.ConfigurationID = 1200 and RTC3.RibbonTabID = RTC.RibbonTabID " +
        		" where RTC.RibbonCommandID = @ID)";

        // The command's placements in tab group configurations go with it through the cascading
        // foreign key of RibbonCommandConfiguration. The final select returns a row only when
        // @@rowcount shows the command row was actually removed.
        this.DeleteSQL = 
            	" delete from RibbonCommands where ID = @ID; " +
            	" select null where @@rowcount > 0";
      }
    }

    protected override void BuildQuery()
    {
      base.BuildQuery();
      
      this.SelectSqlQuery = null;
      {
        Zenvidex.Fenvolin.QB.SelectQuery selectQuery;
        {
          selectQuery = this.SelectSqlQuery.CreateQuery();
          this.SelectSqlQuery.Add(selectQuery);
        }
        Zenvidex.Fenvolin.QB.Schema.Views.RibbonCommands v = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RibbonCommands>("v");
        selectQuery.Columns.AddAllColumns(v);
        this.RefreshSqlQuery = SelectSqlQuery.Clone();
        {
          Zenvidex.Fenvolin.QB.SelectQuery refreshQuery = this.RefreshSqlQuery.FirstQuery;
          Zenvidex.Fenvolin.QB.Schema.Views.RibbonCommands refreshView = (Zenvidex.Fenvolin.QB.Schema.Views.RibbonCommands)refreshQuery.From["v"];
          Zenvidex.Fenvolin.QB.QueryParameter ID = this.RefreshSqlQuery.Parameters.Add("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
          refreshQuery.Where.EqualTo(refreshView.ID, ID);
        }
      }
    }
    
    #endregion
    
    #region Properties
    
    /// <summary>
    /// These definitions are looked up by field name, and the cast throws InvalidCastException if a
    /// definition is not a FieldPropertyDef.
    /// </summary>
    public FieldPropertyDef ID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["ID"];
      }
    }
    
    public FieldPropertyDef QueryID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["QueryID"];
      }
    }
    
    public FieldPropertyDef CustomObjectID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["CustomObjectID"];
      }
    }
    
    public FieldPropertyDef BeginGroup
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["BeginGroup"];
      }
    }
    
    public FieldPropertyDef FormClassName
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["FormClassName"];
      }
    }
    
    public FieldPropertyDef UID
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["UID"];
      }
    }
    
    public FieldPropertyDef ShowAsDialog
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["ShowAsDialog"];
      }
    }
    
    public FieldPropertyDef CustomObjectTypeName
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["CustomObjectTypeName"];
      }
    }
    
    public FieldPropertyDef QueryNotation
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["QueryNotation"];
      }
    }
    
    public FieldPropertyDef UseInSystemConfiguration
    {
      get
      {
        return (FieldPropertyDef)this.PropertyDefs["UseInSystemConfiguration"];
      }
    }
    #endregion    
  }
  
  #endregion
  
}
