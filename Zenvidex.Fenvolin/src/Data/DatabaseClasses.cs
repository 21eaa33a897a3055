/*
 * Holds several data-layer types: an immutable record of table sizes, a user-defined object and
 * its catalog, the subsystem entry that opens such catalogs, and exceptions that give SQL Server
 * errors translated messages. The catalog is filtered by an object type id. That same id is
 * written as text into the catalog's insert and update statements. The catalog reads its name,
 * icon and naming rule lazily from one lookup query. Each exception is bound to SQL error codes by
 * attributes and builds its message from the connection details its base exposes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Data;
using System.Data.SqlClient;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Immutable snapshot of one table's row count and its space use in kilobytes. Only code in
	/// this assembly can create it.
	/// </summary>
	public sealed class TableInfo
	{
		private readonly string tableName;
		private readonly long rowCount;
		private readonly long dataSpaceKb;
		private readonly long indexSpaceKb;

		internal TableInfo(string tableName, long rowCount, long dataSpaceKb, long indexSpaceKb)
		{
			this.tableName = tableName;
			this.rowCount = rowCount;
			this.dataSpaceKb = dataSpaceKb;
			this.indexSpaceKb = indexSpaceKb;
		}

		public string TableName
		{
			get { return tableName; }
		}

		public long RowCount
		{
			get { return rowCount; }
		}

		public long DataSpaceKb
		{
			get { return dataSpaceKb; }
		}
		public long IndexSpaceKb
		{
			get { return indexSpaceKb; }
		}
		/// <summary>
		/// Sum of data and index space. For example, 1200 KB of data plus 300 KB of index gives
		/// 1500 KB.
		/// </summary>
		public long FullSpaceKb
		{
			get { return DataSpaceKb + IndexSpaceKb; }
		}
	}

	[System.Runtime.InteropServices.ComVisible(false)]
    public sealed class CustomObject : NamedMultiArrangedObject
    {
        /// <summary>
        /// The comment property is created here and bound to this object. Because the field is
        /// readonly, it cannot be replaced later.
        /// </summary>
        public CustomObject()
        {
            comment = new StringFieldProperty(this);
        }

		[ObjectType(SystemObjectTypes.CustomObjects)]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[Caption("Fenvolin_IDSTRING")]
		[IsRequired]
		[FieldName("ID")]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		public override IdFieldProperty ID
		{
			get { return base.ID; }
		}
		private readonly StringFieldProperty comment;
		[FieldName("Comment")]
		[Caption("Fenvolin_Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_Comment")]
		public StringFieldProperty Comment
		{
			get { return comment; }
		}

        /// <summary>
        /// The ID takes its object type from the owning catalog's type id instead of a fixed type.
        /// The owner must therefore be a CustomObjects, or the cast throws.
        /// </summary>
        protected internal override SystemObjectTypes InternalPropObjectType(Property prop, SystemObjectTypes defaultObjectType)
        {
            if (prop == ID)
                return (SystemObjectTypes)((CustomObjects)Owner).ObjectTypeId;
            return base.InternalPropObjectType(prop, defaultObjectType);
        }
        /// <summary>
        /// Whether Notation and Name are required comes from the owning catalog's naming rule. That
        /// rule keeps its default value until the catalog's lookup has found a row.
        /// </summary>
        protected internal override bool InternalPropRequired(Property prop, bool required)
        {
            if (prop == Notation)
                return ((CustomObjects)Owner).ObjectNamingRuleId.IsNotationRequired();
            else if (prop == Name)
                return ((CustomObjects)Owner).ObjectNamingRuleId.IsNameRequired();
            return base.InternalPropRequired(prop, required);
        }
    }


	[System.Runtime.InteropServices.ComVisible(false)]
	[Param("ObjectTypeID", ParamType.LongInt, -1)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.CustomObjects)]
    public sealed class CustomObjects : NamedMultiArrangedObjects<CustomObject>
    {
        /// <summary>
        /// _name doubles as the initialized flag. The icon index stays -1 until the lookup
        /// succeeds.
        /// </summary>
        private string _name = null;
        private int _iconIndex = -1;

		public PropertyDef Comment
		{
			get { return PropertyDefs[Resources.GetString(31842)]; }
		}		

		protected override void BuildQuery()
		{
			string objectTypeId = Params[Resources.GetString(34772)].AsLongInt.ToString();

			// The type id is spliced as text between two resource fragments before base.BuildQuery
			// runs. The statements are therefore fixed to the parameter's value at the time the
			// query is built.
			InsertSQL = Resources.GetString(67384) + objectTypeId + Resources.GetString(67460);
			UpdateSQL = Resources.GetString(67538) + objectTypeId + Resources.GetString(67614);

			base.BuildQuery();

			SelectQuery sq = SelectSqlQuery.FirstQuery;

            // The select instead passes the type id as a query parameter, matched against the same
            // column of the data source.
            QueryParameter param = SelectSqlQuery.Parameters.Add(Resources.GetString(34772), PropertyType.Identifier);

			sq.Where.EqualTo(sq.From[DataSourceAlias()].Columns[Resources.GetString(34772)], param);
		}

        protected override void OpenInternal()
        {
            // Loads name, icon and naming rule right after the base open, so Caption and the
            // required-property checks reflect the catalog's type.
            base.OpenInternal();
            InitObjectNameAndIconId();
        }

		public long ObjectTypeId
        {
            get { return Params[Resources.GetString(34772)].AsLongInt; }
        }

        internal ObjectNamingRule ObjectNamingRuleId { get; private set; }

        public string CustomObjectName
        {
            get
            {
                InitObjectNameAndIconId();
                return _name;
            }
        }

        public int CustomObjectIconIndex
        {
            get
            {
                InitObjectNameAndIconId();
                return _iconIndex;
            }
        }

        /// <summary>
        /// A null or empty name counts as not loaded. A type with no lookup row, or with an empty
        /// name, therefore repeats the lookup on every access.
        /// </summary>
        private bool IsObjectNameAndIconIdInitialized()
        {
            return !String.IsNullOrEmpty(_name);
        }

        private void InitObjectNameAndIconId()
        {
            if (IsObjectNameAndIconIdInitialized())
                return;
            // Type ids of zero or less skip the lookup, leaving the name null and the icon index
            // -1.
            if (Params[Resources.GetString(34772)].AsLongInt > 0)
            {
                KeyValueList result = Application.SqlQuery(Resources.GetString(67694), false, Resources.GetString(49608), Params[Resources.GetString(34772)].AsLongInt);
                if (result.Count > 0)
                {
                    _name = Converter.ToString(result[Resources.GetString(34760)].Value);
                    // Icon and naming rule are both read through an Int16 conversion. The naming
                    // rule number is then cast to the enum.
                    _iconIndex = Converter.ToInt16(result[Resources.GetString(35582)].Value);
                    ObjectNamingRuleId = (ObjectNamingRule)Converter.ToInt16(result[Resources.GetString(40444)].Value);
                    // The catalog caption follows the looked-up name, so it changes only when a
                    // row is found.
                    Caption = _name;
                }
            }
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class CustomSystem : Subsystem, ICustomSystem
    {
        public CustomSystem(Application app) : base(app) { }

        public CustomObjects CustomObjects(long objectTypeId, long folderId, CatalogOptions catalogOptions)
        {
            // Ids below 100000 are rejected: 99999 throws ArgumentException, while 100000 proceeds
            // to the lookup.
            if (objectTypeId < 100000)
                throw new ArgumentException(Resources.GetString(67860));

            // Returns null when the lookup finds no row for the id, so callers must check the
            // result before using it.
            if (Application.SqlQuery(Resources.GetString(67888), false, Resources.GetString(49608), objectTypeId).Count == 0)
                return null;
            CustomObjects result = (CustomObjects)SetObjectCatalogParams(folderId, catalogOptions, new CustomObjects());
            // The type id is set after the common catalog parameters. BuildQuery and the name
            // lookup both read it later.
            result.Params[Resources.GetString(34772)].AsLongInt = objectTypeId;
            return result;
        }
    }

    /// <summary>
    /// Bound to the password-must-change error. Its message receives the user name as the only
    /// format argument.
    /// </summary>
    [Serializable]
    [SqlErrorCode(SqlErrorCode.PasswordShouldBeChanged)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ChangePasswordException : SqlServerException
    {

        public ChangePasswordException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        
        public ChangePasswordException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }
        
       
        public override string Message
        {
            get
            {
                return String.Format((string)(Translate)Resources.GetString(67984), UserName);             
            }
        }

    }

    /// <summary>
    /// Unlike its siblings, this class is unsealed and has a protected serialization constructor.
    /// Its message takes no format arguments.
    /// </summary>
    [Serializable]
    [SqlErrorCode(SqlErrorCode.Deadlock)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DeadlockException : SqlServerException
    {

        protected DeadlockException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public DeadlockException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }
           
        public override string Message
        {
            get
            {
                return (string)(Translate)Resources.GetString(68048);
            }
        }

    }

    /// <summary>
    /// Bound to the disabled-login error. Like the password exception, its message receives only
    /// the user name.
    /// </summary>
    [Serializable]
    [SqlErrorCode(SqlErrorCode.DisabledLogin)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class DisabledLoginException : SqlServerException
    {

        public DisabledLoginException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public DisabledLoginException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

        public override string Message
        {
            get
            {
                return String.Format((string)(Translate)Resources.GetString(68126), UserName);
            }
        }

    }

    /// <summary>
    /// Registered for two error codes, each with its own factory type. ConnectionLost is also
    /// registered on IncorrectDatabaseUserException with the same factory, so the attribute alone
    /// does not choose the class.
    /// </summary>
    [Serializable]
    [SqlErrorCode(SqlErrorCode.IncorrectCredentials, typeof(SqlError18456Factory))]
    [SqlErrorCode(SqlErrorCode.ConnectionLost, typeof(SqlError233Factory))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class IncorrectCredentialsException : SqlServerException
    {

        public IncorrectCredentialsException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public IncorrectCredentialsException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

        public override string Message
        {
            get
            {
                // The translated text receives the server name as argument 0 and the database as
                // argument 1.
                return String.Format((string)(Translate)Resources.GetString(68170), ServerName, Database);
            }
        }
    }

    /// <summary>
    /// Registered for three error codes. Two of them carry factory types, and the plain code has
    /// none.
    /// </summary>
    [Serializable]
    [SqlErrorCode(SqlErrorCode.IncorrectDatabaseUser)]
    [SqlErrorCode(SqlErrorCode.ConnectionLost, typeof(SqlError233Factory))]
    [SqlErrorCode(SqlErrorCode.InaccessibleDatabase, typeof(SqlError4060Factory))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class IncorrectDatabaseUserException : SqlServerException
    {

        public IncorrectDatabaseUserException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public IncorrectDatabaseUserException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

        public override string Message
        {
            get
            {
                // Here the database is argument 0 and the user name is argument 1, so the
                // translated placeholders must follow this order.
                return String.Format((string)(Translate)Resources.GetString(68228), Database, UserName);
            }
        }        
    }
}
