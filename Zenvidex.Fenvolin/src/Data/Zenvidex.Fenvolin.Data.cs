/*
 * Defines data objects for the permission model, where item classes hold field-mapped properties
 * and list classes build the SQL that loads them. ActualObjectPermissions is the most involved.
 * Its BuildQuery asks a stored procedure which detail types apply to a principal and an object.
 * For each type it adds a Read, Write and Own column, both as a SQL subquery and as a dynamic
 * boolean property. DetailTypes and ObjectTypeDetails build their select query with the query
 * builder, then clone it into a refresh query that also filters on @ID. Each item constructor
 * creates its property objects once and keeps them in readonly fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Data;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// One row of effective permissions. Four properties are marked as keys (ObjectID, PrincipalID,
    /// GrantorID and Reason), so a row is identified only by all four together. The per-detail-type
    /// Read, Write and Own columns are not declared here; the list adds them at run time as dynamic
    /// property definitions.
    /// </summary>
    [Caption("Fenvolin_Permissions_ActualObjectPermissionItem")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ActualObjectPermissionsItem : DataObject
    {
        /// <summary>
        /// Binds each property object to this item. The fields are readonly, so every getter
        /// returns the same instance for the item's whole life, and values arrive through loading
        /// rather than through setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActualObjectPermissionsItem()
        {
            this.objectId = new IdFieldProperty(this);
            this.principalId = new IdFieldProperty(this);
            this.grantorId = new ObjectLookupProperty(this);
            this.grantorNotation = new StringFieldProperty(this);
            this.grantorName = new StringFieldProperty(this);
            this.grantorTypeId = new ObjectTypeLookupProperty(this);
            this.grantorTypeName = new StringFieldProperty(this);
            this.reason = new StringFieldProperty(this);
            this.priority = new IntFieldProperty(this);
        }

        /// <summary>
        /// First part of the composite key. Two rows for the same object and principal stay
        /// distinct when their grantor or reason differ.
        /// </summary>
        [Caption("Fenvolin_ObjectID")]
        [FieldName("ObjectID")]
        [Description("Fenvolin_ObjectID")]
        [IsKeyProperty]
        public IdFieldProperty ObjectID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectId;
            }
        }

        [FieldName("PrincipalID")]
        [Caption("Fenvolin_Principals_Principal")]
        [Description("Fenvolin_Principals_PrincipalIdentifierDescription")]
        [IsKeyProperty]
        public IdFieldProperty PrincipalID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.principalId;
            }
        }

        /// <summary>
        /// Grantor lookup, also a key part. The grantor's notation, name, type ID and type name
        /// below are separate non-key fields read from the same row.
        /// </summary>
        [Prefix("Grantor")]
        [Description("Fenvolin_ObjectPermissions_GrantorIdentifierDescription")]
        [Caption("Fenvolin_ObjectPermissions_GrantorID")]
        [FieldName("GrantorID")]
        [IsKeyProperty]
        public ObjectLookupProperty GrantorID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.grantorId;
            }
        }

        [Description("Fenvolin_ObjectPermissions_GrantorNotation")]
        [FieldName("GrantorNotation")]
        [Caption("Fenvolin_ObjectPermissions_GrantorNotation")]
        public StringFieldProperty GrantorNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.grantorNotation;
            }
        }

        [Description("Fenvolin_ObjectPermissions_GrantorNameDescription")]
        [FieldName("GrantorName")]
        [Caption("Fenvolin_ObjectPermissions_GrantorName")]
        public StringFieldProperty GrantorName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.grantorName;
            }
        }

        /// <summary>
        /// Grantor's object type as a lookup, paired with the GrantorTypeName text field below.
        /// </summary>
        [Prefix("GrantorType")]
        [FieldName("GrantorTypeID")]
        [Caption("Fenvolin_ObjectTypeID")]
        [Description("Fenvolin_ObjectTypeID")]
        public ObjectTypeLookupProperty GrantorTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.grantorTypeId;
            }
        }

        [Description("Fenvolin_ObjectTypeName")]
        [FieldName("GrantorTypeName")]
        [Caption("Fenvolin_ObjectTypeName")]
        public StringFieldProperty GrantorTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.grantorTypeName;
            }
        }

        /// <summary>
        /// Reason is a key property, so the same grantor can appear once per distinct reason.
        /// </summary>
        [IsKeyProperty]
        [Caption("Fenvolin_ObjectPermissions_Reason")]
        [FieldName("Reason")]
        [Description("Fenvolin_ObjectPermissions_Reason")]
        public StringFieldProperty Reason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.reason;
            }
        }

        /// <summary>
        /// Priority is an integer per row and takes no part in the key.
        /// </summary>
        [Caption("Fenvolin_ObjectPermissions_Priority")]
        [FieldName("Priority")]
        [Description("Fenvolin_ObjectPermissions_PriorityDescription")]
        public IntFieldProperty Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.priority;
            }
        }

        /// <summary>
        /// Backing fields for the properties above, assigned only in the constructor.
        /// </summary>
        private readonly IdFieldProperty objectId;

        private readonly IdFieldProperty principalId;

        private readonly ObjectLookupProperty grantorId;

        private readonly StringFieldProperty grantorNotation;

        private readonly StringFieldProperty grantorName;

        private readonly ObjectTypeLookupProperty grantorTypeId;

        private readonly StringFieldProperty grantorTypeName;

        private readonly StringFieldProperty reason;

        private readonly IntFieldProperty priority;
    }

    /// <summary>
    /// Three LongInt parameters, PrincipalID, ObjectID and DetailTypeID, each default to -1.
    /// BuildQuery reads PrincipalID and ObjectID; it does not read DetailTypeID.
    /// </summary>
    [Caption("Fenvolin_Permissions_ActualObjectPermissions")]
    [Param("PrincipalID", ParamType.LongInt, - 1)]
    [Param("ObjectID", ParamType.LongInt, - 1)]
    [ObjectType(SystemObjectTypes.NotObjects)]
    [Param("DetailTypeID", ParamType.LongInt, - 1)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ActualObjectPermissions : DataObjectList<ActualObjectPermissionsItem>
    {
        /// <summary>
        /// Adds one boolean column definition unless a definition of that name already exists.
        /// Because BuildQuery clears dynamic definitions first, the check only removes duplicates
        /// within one build. Two procedure rows with the same InternalName keep the first row's
        /// definition. Example: name "DocRead" gets field name and description "DocRead" and the
        /// translated caption. The PermissionName parameter receives the column name, InternalName
        /// receives the internal name, and ParamPermissionName receives the procedure's permission
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateDynamicPermissionProperty(string name, string captionLangId, string permissionName, string internalName)
        {
            if(this.PropertyDefs.Contains(name))
            {
                return;
            }

            BoolFieldPropertyDef item;

            item = ((BoolFieldPropertyDef)(this.PropertyDefs.CreateDynamicProperty(typeof(BoolFieldProperty), name)));
            item.FieldName = name;
            item.Description = name;
            item.Caption = captionLangId;
            item.PropAccess = PropertyAccess.InsertEdit;
            // New rows start as false, which matches the 0 that the SQL substitutes when no
            // permission is found.
            item.DefaultValue = false;
            item.Params["PermissionName"].Value = name;
            item.Params["InternalName"].Value = internalName;
            item.Params["ParamPermissionName"].Value = permissionName;
            item.IsSystem = true;
        }

        /// <summary>
        /// Doubles embedded single quotes and wraps the value in quotes. Example: O'Neil becomes
        /// 'O''Neil'. It is needed because the permission type names come from database rows and
        /// are joined straight into the SQL text.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Doubles closing brackets and wraps the value in brackets. Example: a]b becomes [a]]b],
        /// so any internal name can serve as a column alias.
        /// </summary>
        private static string QuoteIdentifier(string value)
        {
            return "[" + value.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// The order of steps matters. Base setup runs first, and Close runs before any SQL text is
        /// replaced. Dynamic properties are cleared before they are recreated, so columns left from
        /// an earlier principal or object do not survive into this query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            StringBuilder sqlAllPermissions;
            string permissionName;
            string internalName;
            string field1;
            string field2;
            string field3;
            long detailTypeId;

            base.BuildQuery();
            this.Close();
            // Sets the insert, update and delete statements to empty; only the select statement is
            // built below.
            this.InsertSQL = (this.DeleteSQL = (this.UpdateSQL = string.Empty));
            sqlAllPermissions = new StringBuilder();
            this.PropertyDefs.ClearDynamicProperties();
            // Calls the procedure with the PrincipalID parameter under the name @TypeIdSys, plus
            // ObjectID and TypeIdOnly set to true. Each row must supply PermissionName,
            // InternalName and ID. The using block disposes the table after the loop.
            using(DataTable DtaPermissions = this.Application.SqlQueryTable("dbo.gmm_GetTablePermissions", false, new object[]
            {
                "@TypeIdSys", this.Params["PrincipalID"].AsLongInt, 
                "@ObjectID", this.Params["ObjectID"].AsLongInt, 
                "@TypeIdOnly", true
            }))
            {
                // Each row yields three columns. If the procedure returns no rows, no dynamic
                // properties are created and nothing is appended, leaving only the base select.
                foreach(DataRow dr in DtaPermissions.Rows)
                {
                    permissionName = dr["PermissionName"].ToString();
                    internalName = dr["InternalName"].ToString();
                    // Column names are the internal name plus a fixed suffix. Example: internal
                    // name "Doc" gives DocRead, DocWrite and DocOwn. These names serve both as SQL
                    // aliases and as property names, so the two stay matched.
                    field1 = (internalName + "Read");
                    field2 = (internalName + "Write");
                    field3 = (internalName + "Own");
                    // The detail type ID is converted to a long and written into the SQL as
                    // digits, not passed as a parameter. This keeps the embedded text numeric.
                    detailTypeId = Converter.ToLongInt(dr["ID"]);
                    // Each subquery reads Permission from the table function for this principal,
                    // detail type and object, filtered to one permission type name. isnull turns a
                    // missing match into 0, so an absent grant reads as false.
                    sqlAllPermissions.AppendLine("   isnull((SELECT Permission FROM dbo.ObjectPermissionsWithDetail5f18bae8aa1940eaa65a927c2ff59e11(@PrincipalID, " + detailTypeId.ToString() + ", @ObjectID) as AllPermissions WHERE permissionTypeName = " + QuoteLiteral(field1) + "), 0) as " + QuoteIdentifier(field1) + ",");
                    sqlAllPermissions.AppendLine("   isnull((SELECT Permission FROM dbo.ObjectPermissionsWithDetail5f18bae8aa1940eaa65a927c2ff59e11(@PrincipalID, " + detailTypeId.ToString() + ", @ObjectID) as AllPermissions WHERE permissionTypeName = " + QuoteLiteral(field2) + "), 0) as " + QuoteIdentifier(field2) + ",");
                    sqlAllPermissions.AppendLine("	 isnull((SELECT Permission FROM dbo.ObjectPermissionsWithDetail5f18bae8aa1940eaa65a927c2ff59e11(@PrincipalID, " + detailTypeId.ToString() + ", @ObjectID) as AllPermissions WHERE permissionTypeName = " + QuoteLiteral(field3) + "), 0) as " + QuoteIdentifier(field3) + ",");
                    // Captions are fetched through TranslateHelper on every row. The three columns
                    // of a detail type differ only in their Read, Write or Own caption and column
                    // name.
                    this.CreateDynamicPermissionProperty(field1, TranslateHelper.GetValue("Fenvolin_PermissionNameRead"), permissionName, internalName);
                    this.CreateDynamicPermissionProperty(field2, TranslateHelper.GetValue("Fenvolin_PermissionNameWrite"), permissionName, internalName);
                    this.CreateDynamicPermissionProperty(field3, TranslateHelper.GetValue("Fenvolin_PermissionNameOwn"), permissionName, internalName);
                }
            }

            // The base statement reads dbo.ActualObjectPermissions with @CompanyID and @ObjectID
            // and adds a constant TypeID column of 0. The text built in the loop is substituted at
            // the {0} placeholder.
            this.SelectSQL = string.Format("SELECT *,\r\n{0}   0 as TypeID FROM dbo.ActualObjectPermissions(@CompanyID, @ObjectID) as AllPermissions", sqlAllPermissions.ToString());
        }
    }

    /// <summary>
    /// Describes one detail type: its identity, the object type it belongs to, notation, comment
    /// and a unique internal name.
    /// </summary>
    [Caption("Fenvolin_DetailTypes_DetailTypeCaption")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DetailType : DataObject
    {
        /// <summary>
        /// Creates the property objects once. The readonly fields then keep them fixed for the
        /// item's life.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailType()
        {
            this.id = new IdentityFieldProperty(this);
            this.objectTypeId = new ObjectTypeLookupProperty(this);
            this.objectTypeName = new StringFieldProperty(this);
            this.notation = new StringFieldProperty(this);
            this.comment = new StringFieldProperty(this);
            this.internalName = new StringFieldProperty(this);
        }

        /// <summary>
        /// Identity key, marked required and given the ID role that the framework uses to identify
        /// the record.
        /// </summary>
        [PropertyRole(PropertyRole.ID)]
        [Description("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [IsKeyProperty]
        [IsRequired]
        public IdentityFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
        }

        [FieldName("ObjectTypeID")]
        [Caption("Fenvolin_ObjectTypeID")]
        [Description("Fenvolin_ObjectTypeID")]
        public ObjectTypeLookupProperty ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectTypeId;
            }
        }

        [Description("Fenvolin_ObjectTypeName")]
        [Caption("Fenvolin_ObjectTypeName")]
        [FieldName("ObjectTypeName")]
        public StringFieldProperty ObjectTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectTypeName;
            }
        }

        /// <summary>
        /// Carries the Notation role, the record's display text.
        /// </summary>
        [Description("Fenvolin_Notation")]
        [PropertyRole(PropertyRole.Notation)]
        [FieldName("Notation")]
        [Caption("Fenvolin_Notation")]
        public StringFieldProperty Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.notation;
            }
        }

        [Description("Fenvolin_Comment")]
        [Caption("Fenvolin_Comment")]
        [FieldName("Comment")]
        public StringFieldProperty Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.comment;
            }
        }

        /// <summary>
        /// Internal name, captioned as the unique name of the detail type.
        /// </summary>
        [Caption("Fenvolin_ObjectTypes_UniqueName")]
        [FieldName("InternalName")]
        [Description("Fenvolin_ObjectTypes_UniqueName")]
        public StringFieldProperty InternalName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.internalName;
            }
        }

        private readonly IdentityFieldProperty id;

        private readonly ObjectTypeLookupProperty objectTypeId;

        private readonly StringFieldProperty objectTypeName;

        private readonly StringFieldProperty notation;

        private readonly StringFieldProperty comment;

        private readonly StringFieldProperty internalName;
    }

    [Caption("Fenvolin_DetailTypes_DetailTypesCaption")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DetailTypes : DataObjectList<DetailType>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            SelectQuery qsel;
            Fenvolin.QB.Schema.Views.DetailTypes tbl;

            base.BuildQuery();
            qsel = Fenvolin.QB.SqlQuery.CreateSelectQuery();
            tbl = qsel.From.AddView<Fenvolin.QB.Schema.Views.DetailTypes>("DetailTypes");
            qsel.Columns.AddAllColumns(tbl);
            this.SelectSqlQuery = (SqlQuery)qsel;
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
            qsel = this.RefreshSqlQuery.FirstQuery;
            qsel.Where.EqualTo(((Fenvolin.QB.Schema.Views.DetailTypes)(qsel.From["DetailTypes"])).ID, ((Fenvolin.QB.Expression)(qsel.Parameters.Add("@ID", PropertyType.LongInt))));
        }
    }

    /// <summary>
    /// Links an owner object type to a detail type and to the object type of that detail. Every
    /// non-ID property is marked required.
    /// </summary>
    public class ObjectTypeDetailsItem : DataObject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTypeDetailsItem()
        {
            this.id = new IdentityFieldProperty(this);
            this.notation = new StringFieldProperty(this);
            this.comment = new StringFieldProperty(this);
            this.internalName = new StringFieldProperty(this);
            this.objectTypeId = new ObjectTypeLookupProperty(this);
            this.detailTypeId = new DetailTypeLookupProperty(this);
            this.detailObjectTypeId = new ObjectTypeLookupProperty(this);
            this.detailObjectTypeName = new StringFieldProperty(this);
        }

        [PropertyRole(PropertyRole.ID)]
        [IsKeyProperty]
        [FieldName("ID")]
        [IsRequired]
        [Description("Fenvolin_IDSTRING")]
        [Caption("Fenvolin_IDSTRING")]
        [Generator("object_gen")]
        public IdentityFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
        }

        [FieldName("Notation")]
        [Caption("Fenvolin_Notation")]
        [PropertyRole(PropertyRole.Notation)]
        [IsRequired]
        [Description("Fenvolin_Notation")]
        public StringFieldProperty Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.notation;
            }
        }

        [FieldName("Comment")]
        [IsRequired]
        [Description("Fenvolin_Comment")]
        [Caption("Fenvolin_Comment")]
        public StringFieldProperty Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.comment;
            }
        }

        [Description("Fenvolin_ObjectTypes_UniqueName")]
        [Caption("Fenvolin_ObjectTypes_UniqueName")]
        [FieldName("InternalName")]
        [IsRequired]
        public StringFieldProperty InternalName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.internalName;
            }
        }

        [Caption("Fenvolin_ObjectTypeID")]
        [Description("Fenvolin_ObjectTypeID")]
        [FieldName("ObjectTypeID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [BindParam("@ObjectTypeID")]
        [IsRequired]
        public ObjectTypeLookupProperty ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectTypeId;
            }
        }

        /// <summary>
        /// Its PropertyAccess is set to Insert only, unlike the other properties.
        /// </summary>
        [Description("Fenvolin_DetailTypes_DetailTypeID")]
        [FieldName("DetailTypeID")]
        [PropertyAccess(PropertyAccess.Insert)]
        [IsRequired]
        [Caption("Fenvolin_DetailTypes_DetailTypeID")]
        public DetailTypeLookupProperty DetailTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.detailTypeId;
            }
        }

        /// <summary>
        /// Object type of the detail itself, kept apart from the owning ObjectTypeID, with its name
        /// in DetailObjectTypeName.
        /// </summary>
        [Description("Fenvolin_DetailTypes_ObjectTypeID")]
        [Prefix("DetailObjectType")]
        [FieldName("DetailObjectTypeID")]
        [Caption("Fenvolin_DetailTypes_ObjectTypeID")]
        [IsRequired]
        public ObjectTypeLookupProperty DetailObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.detailObjectTypeId;
            }
        }

        [Description("Fenvolin_DetailTypes_ObjectTypeName")]
        [Caption("Fenvolin_DetailTypes_ObjectTypeName")]
        [FieldName("DetailObjectTypeName")]
        [IsRequired]
        public StringFieldProperty DetailObjectTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.detailObjectTypeName;
            }
        }

        /// <summary>
        /// Editing needs an ID above 100000 and the base class's permission. Example: ID 100000
        /// gives false whatever the base says; ID 100001 gives whatever the base returns.
        /// </summary>
        public override bool AllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((long)this.ID > 100000L && base.AllowEdit);
            }
        }

        /// <summary>
        /// Deletion uses the same threshold as editing, so records at or below 100000 can be
        /// neither edited nor deleted through this item.
        /// </summary>
        public override bool AllowDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((long)this.ID > 100000L && base.AllowDelete);
            }
        }

        private readonly IdentityFieldProperty id;

        private readonly StringFieldProperty notation;

        private readonly StringFieldProperty comment;

        private readonly StringFieldProperty internalName;

        private readonly ObjectTypeLookupProperty objectTypeId;

        private readonly DetailTypeLookupProperty detailTypeId;

        private readonly ObjectTypeLookupProperty detailObjectTypeId;

        private readonly StringFieldProperty detailObjectTypeName;
    }

    /// <summary>
    /// List of the details of one object type. ObjectTypeID defaults to -1 and filters both select
    /// and refresh.
    /// </summary>
    [Param("ObjectTypeID", ParamType.LongInt, - 1)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ObjectTypeDetails : DataObjectList<ObjectTypeDetailsItem>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTypeDetails(Application app, object owner)
        {
            this.SetCreateParams(app, owner);
            this.InsertSQL = "exec dbo.gc_NewObjectTypeDetails @ObjectTypeID, @DetailTypeID, @DetailObjectTypeId, @DetailObjectTypeName, @Notation, @Comment, @InternalName\r\nset @ID = @@IDENTITY";
            this.DeleteSQL = "dbo.gc_DeleteObjectTypeDetails_ID @ID";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            SelectQuery qsel;
            Fenvolin.QB.Schema.Views.ObjectTypeDetails tbl;

            base.BuildQuery();
            qsel = Fenvolin.QB.SqlQuery.CreateSelectQuery();
            tbl = qsel.From.AddView<Fenvolin.QB.Schema.Views.ObjectTypeDetails>("ObjectDetails");
            qsel.Columns.AddAllColumns(tbl);
            qsel.Where.EqualTo(tbl.ObjectTypeID, ((Fenvolin.QB.Expression)(qsel.Parameters.Add("@ObjectTypeID", PropertyType.LongInt))));
            qsel.OrderBy.Add(tbl.Notation);
            this.SelectSqlQuery = (SqlQuery)qsel;
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
            qsel = this.RefreshSqlQuery.FirstQuery;
            qsel.Where.EqualTo(((Fenvolin.QB.Schema.Views.ObjectTypeDetails)(qsel.From["ObjectDetails"])).ID, ((Fenvolin.QB.Expression)(qsel.Parameters.Add("@ID", PropertyType.LongInt))));
        }
    }

    /// <summary>
    /// A rule attached to an object type, exposed through IObjectTypeRule. Its ID is a plain
    /// IdFieldProperty rather than an identity field, and no list or SQL for it is defined here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ObjectTypeRule : DataObject, IObjectTypeRule
    {
        /// <summary>
        /// Creates all seven property objects, keeping them in readonly fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTypeRule()
        {
            this.id = new IdFieldProperty(this);
            this.objectTypeId = new ObjectTypeLookupProperty(this);
            this.notation = new StringFieldProperty(this);
            this.name = new StringFieldProperty(this);
            this.isActive = new BoolFieldProperty(this);
            this.priority = new IntFieldProperty(this);
            this.uid = new StringFieldProperty(this);
        }

        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [Description("Fenvolin_IDSTRING")]
        [IsKeyProperty]
        public IdFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
        }

        [FieldName("ObjectTypeID")]
        [Caption("Fenvolin_ObjectTypeID")]
        [BindParam("@ObjectTypeID")]
        [Description("Fenvolin_ObjectTypeID")]
        public ObjectTypeLookupProperty ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectTypeId;
            }
        }

        [FieldName("Notation")]
        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_Notation")]
        public StringFieldProperty Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.notation;
            }
        }

        [Description("Fenvolin_Name")]
        [FieldName("Name")]
        [Caption("Fenvolin_Name")]
        public StringFieldProperty Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Boolean flag captioned as the active state of the rule.
        /// </summary>
        [Description("Fenvolin_LangId_Active")]
        [FieldName("IsActive")]
        [Caption("Fenvolin_LangId_Active")]
        public BoolFieldProperty IsActive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isActive;
            }
        }

        /// <summary>
        /// Integer priority, sharing its caption and description with the permission item's
        /// Priority.
        /// </summary>
        [Caption("Fenvolin_ObjectPermissions_Priority")]
        [Description("Fenvolin_ObjectPermissions_PriorityDescription")]
        [FieldName("Priority")]
        public IntFieldProperty Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.priority;
            }
        }

        /// <summary>
        /// UID is kept as a string property, captioned as a GUID.
        /// </summary>
        [Description("Fenvolin_GUID")]
        [FieldName("UID")]
        [Caption("Fenvolin_GUID")]
        public StringFieldProperty UID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.uid;
            }
        }

        /// <summary>
        /// Backing fields for the rule's properties, assigned only in the constructor.
        /// </summary>
        private readonly IdFieldProperty id;

        private readonly ObjectTypeLookupProperty objectTypeId;

        private readonly StringFieldProperty notation;

        private readonly StringFieldProperty name;

        private readonly BoolFieldProperty isActive;

        private readonly IntFieldProperty priority;

        private readonly StringFieldProperty uid;

    }

}
