/*
 * Defines a saved query business object, a list of those objects, and a read-only list for query
 * results. A query's definition is loaded lazily from the database as XML and deserialized. Its
 * parameter values are then filled in from separately stored parameter records. Edits to the
 * definition or to a parameter value mark the object modified. Posting writes the definition back
 * as XML, and after a save the parameter records are deleted and re-created from the current
 * values. GetData passes the definition to a data builder, while QueryData copies a definition,
 * registers its parameters and creates one read-only field per result column.
 */
using System;
using System.Text;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
	#region QueryBase
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_Queries_Query")]
	abstract public class BaseQuery : NamedMultiArrangedObject	
	{
		/// <summary>
		/// Null until SqlQuery first loads it. Posting rejects a null or empty definition, and
		/// Modified and SavedInternal ignore it while it is null.
		/// </summary>
		private Zenvidex.Fenvolin.QB.SqlQuery _sqlQuery;
		/// <summary>
		/// Cached parameter records for this query. CancelInternal and Refresh clear it so the next
		/// access reopens them from the database.
		/// </summary>
		private QueryParameters _parameters;
		/// <summary>
		/// Captured when SqlQuery first loads and reused by GetData.
		/// </summary>
		private Application _application;
		/// <summary>
		/// Built on first access to UniqueCaption and returned from then on.
		/// </summary>
		private string _uniqueCaption;
		/// <summary>
		/// Set by SqlQuery_ParameterChanged and cleared in SavedInternal, so a change to parameter
		/// values alone is enough to make the query modified and have it saved.
		/// </summary>
		private bool _parameterValuesModified;
#pragma warning disable 108
		readonly StringFieldProperty __Comment;
		readonly StringFieldProperty __ParameterFormType;
#pragma warning restore 108

		protected BaseQuery()
		{
			__Comment = new StringFieldProperty(this);
			__ParameterFormType = new StringFieldProperty(this);
		}
		#region Fields

		[ObjectType(SystemObjectTypes.Queries)]
		[IsRequired]
		[PropertyRole(PropertyRole.ID)]
		[IsKeyProperty]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[FieldName("ID")]
		[Caption("Fenvolin_IDSTRING")]
		public override IdFieldProperty ID
		{
			get
			{
				return base.ID;
			}
		}

		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_Queries_CommentDescription")]
		[Caption("Fenvolin_Comment")]
		[FieldName("Comment")]
		public StringFieldProperty Comment
		{
			get
			{
				return __Comment;
			}
		}

		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("ParameterFormType")]
		[Caption("Fenvolin_ReportTemplates_ParameterFormType")]
		public StringFieldProperty ParameterFormType
		{
			get
			{
				return __ParameterFormType;
			}
		}
		#endregion Fields
		
		#region Methods

		/// <summary>
		/// Runs the get-query procedure for this ID and returns the stored definition, or null when
		/// the result has no query entry.
		/// </summary>
		protected internal virtual object GetQueryData()
		{
			KeyValueList parameters = Application.ProcQuery(SP.uspFenvolinGetQuery, false, SPP.ID, ID.AsLongInt);
			if (parameters.Contains(SPP.Query))
				return parameters[SPP.Query].Value;
			return null;
		}

		/// <summary>
		/// For a stored item the definition is read, deserialized and given its parameter values.
		/// Any deserialization error is rethrown as InvalidOperationException with a translated
		/// message. A result that is not a SqlQuery leaves the field null, and a new item gets an
		/// empty query. The setter stores a clone of the given query.
		/// </summary>
		public virtual Zenvidex.Fenvolin.QB.SqlQuery SqlQuery
		{
			get
			{
				if (_sqlQuery == null)
				{
					if (!IsNewItem)
					{
						object queryData = GetQueryData();
						if (queryData != null)
						{
							XmlInfo info = new XmlInfo(queryData.ToString());
							try
							{
								_sqlQuery = info.Deserialize() as Zenvidex.Fenvolin.QB.SqlQuery;
							}
							catch (System.Exception e)
							{
								throw new System.InvalidOperationException((string)(Translate)"Fenvolin_Queries_InvalidQueryMessage", e);
							}
							if (_sqlQuery != null)
								LoadQueryBuilderParameters(_sqlQuery);
						}
					}
					else
						_sqlQuery = new Zenvidex.Fenvolin.QB.SqlQuery();
					// Clearing the modified flag means a freshly loaded or empty definition does
					// not count as an unsaved change; the handler then tracks later parameter
					// edits.
					if (_sqlQuery != null)
					{
						_sqlQuery.ModifiedInternal = false;
						_sqlQuery.ParameterChanged += new EventHandler<Zenvidex.Fenvolin.QB.ParameterChangeEventArgs>(SqlQuery_ParameterChanged); 
					}
					_application = this.Application;
				}
				return _sqlQuery;
			}
			set
			{
				_sqlQuery = value.Clone();
			}
		}

		void SqlQuery_ParameterChanged(object sender, Zenvidex.Fenvolin.QB.ParameterChangeEventArgs e)
		{
			_parameterValuesModified = true;
		}

		/// <summary>
		/// Drops the cached parameter records so a cancelled edit reads them again.
		/// </summary>
		protected override void CancelInternal()
		{
			_parameters = null;
			base.CancelInternal();
		}

		/// <summary>
		/// The finally block clears the parameter cache even if the base refresh throws.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				base.Refresh();
			}
			finally
			{
				_parameters = null;
			}
		}

		/// <summary>
		/// Rewrites the parameter records only when the definition or a parameter value changed,
		/// then clears both flags so Modified can become false.
		/// </summary>
		protected override void SavedInternal()
		{
			if (_sqlQuery != null)
			{
				if (_sqlQuery.ModifiedInternal || _parameterValuesModified)
					SaveQueryParameters();
				_sqlQuery.ModifiedInternal = false;
			}
			_parameterValuesModified = false;
		}

		/// <summary>
		/// Writes the XML into the Query column only when the definition changed, so an unchanged
		/// definition is not serialized again. A missing or empty definition throws
		/// InternalErrorException.
		/// </summary>
		protected override void Posting()
		{
			base.Posting();
			if (_sqlQuery != null && !_sqlQuery.IsEmpty)
			{
				if (_sqlQuery.ModifiedInternal)
					DataRow[SPP.Query] = _sqlQuery.SaveToXml();
			}
			else
				throw new InternalErrorException(this, "Fenvolin_NullQueryMessage");
		}

		/// <summary>
		/// Reading SqlQuery here loads the definition if needed before the builder runs it.
		/// </summary>
		public BizObjectList GetData()
		{
			if (_application == null)
				_application = this.Application;
			Zenvidex.Fenvolin.QB.SqlQuery query = SqlQuery;
			return QueryDataBuilder.GetQueryData(_application, query);
		}

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, the query's own flags count only when a
		/// definition has been loaded.
		/// </summary>
		public override bool Modified
		{
			get
			{
				return base.Modified || _sqlQuery != null && (_sqlQuery.ModifiedInternal || _parameterValuesModified);
			}
		}

		/// <summary>
		/// Closes the cached list, deletes every stored parameter for this ID, then reopens it and
		/// adds one saved record per current parameter. For example, a query with parameters A and
		/// B ends up with exactly two records, whatever was stored before.
		/// </summary>
		internal void SaveQueryParameters()
		{
			ParameterObjects.Close();
			this.Application.ProcExec(SP.uspFenvolinDeleteParameters, false, SPP.ID, ID.AsLongInt);
			ParameterObjects.Open();
			foreach (Zenvidex.Fenvolin.QB.QueryParameter param in SqlQuery.Parameters)
			{
				QueryParameterObject obj = ParameterObjects.AddNew();
				obj.SetValue(param.Name, param.PropType, param.Value);
				obj.QueryID.AsLongInt = ID.AsLongInt;
				obj.Save();
			}
		}

		/// <summary>
		/// Matches stored records to parameters by Name, taking at most one hit; a parameter with
		/// no record gets null. When no records exist at all, the values from the deserialized
		/// definition are kept.
		/// </summary>
		protected void LoadQueryBuilderParameters(Zenvidex.Fenvolin.QB.SqlQuery query)
		{
			if (ParameterObjects.Count == 0)
				return;
			foreach (Zenvidex.Fenvolin.QB.QueryParameter param in query.Parameters)
			{
				BizObject[] arr = ParameterObjects.QuickSearch(new string[] { "Name" }, new object[] { param.Name}, 1);
				param.Value = (arr.Length == 1 ? ((QueryParameterObject)arr[0]).GetValue() : null);
			}
		}
		#endregion Methods

		#region Properties

		/// <summary>
		/// Opens on first use, filtered by this query's ID through the query-ID parameter.
		/// </summary>
		QueryParameters ParameterObjects
		{
			get
			{
				if (_parameters == null)
				{
					_parameters = new QueryParameters(this.Application, null);
					_parameters.Params["QueryID"].AsLongInt = ID.AsLongInt;
					_parameters.Open();
				}
				return _parameters;
			}
		}

		/// <summary>
		/// Joins Notation and Name with a hyphen only when both are present. For example, "Q1" and
		/// "Sales" give "Q1-Sales", Name alone gives "Sales", and both null give an empty string.
		/// </summary>
		public override string UniqueCaption
		{
			get
			{
				if (_uniqueCaption == null)
				{
					StringBuilder b = new StringBuilder();
					if (!Notation.IsNull)
						b.Append(Notation.AsString);
					if (b.Length > 0 && !Name.IsNull)
						b.Append("-");
					if (!Name.IsNull)
						b.Append(Name.AsString);

					_uniqueCaption = b.ToString();
				}
				return _uniqueCaption;
			}
		}
		#endregion Properties
	}

	#endregion QueryBase

	#region Query

	/// <summary>
	/// Concrete query type created by the Queries list.
	/// </summary>
	public sealed class Query : BaseQuery
	{
		/// <summary>The notation field's name, for QuickSearch.</summary>
		public const string NotationAttribute = "Notation";

		#region Methods

		public Query()
		{
		}

		#endregion Methods
	}
	#endregion Query

	#region QueryList

	[System.Runtime.InteropServices.ComVisible(false)]
	abstract public class BaseQueries<T> : NamedMultiArrangedObjects<T> where T : BaseQuery, new()	
	{
		#region Methods

		protected BaseQueries()
		{
		}
		#endregion Methods
	}

	/// <summary>
	/// List of saved queries; Comment and ParameterFormType look up property definitions by the
	/// same names the query fields use as FieldName.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    [ObjectType(SystemObjectTypes.Queries)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.Queries)]
	[Caption("Fenvolin_Queries_Queries")]
	public sealed class Queries : BaseQueries<Query>
	{
		#region Properties

		public PropertyDef Comment
		{ 
			get
			{
				return PropertyDefs["Comment"];
			}
		}

		public PropertyDef ParameterFormType
		{ 
			get
			{
				return PropertyDefs["ParameterFormType"];
			}
		}
		#endregion Properties
		#region Methods

		/// <summary>
		/// Routes inserts and updates through the query-specific stored procedures once the base
		/// setup has run.
		/// </summary>
		protected override void Created()
		{
			base.Created();

			this.InsertSQL = SP.uspFenvolinInsertQuery;
			this.UpdateSQL = SP.uspFenvolinUpdateQuery;
		}

		public Queries()
		{
		}

		#endregion Methods	
	}
	#endregion QueryList

	#region QueryDataObject

	/// <summary>
	/// Result row: edit and delete are always refused, and Refresh is overridden to do nothing.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class QueryDataObject : DataObject
	{
		#region Properties

		public override bool AllowEdit 
		{
			get { return false; }
		}

		public override bool AllowDelete
		{
			get { return false; }
		}

		#endregion Properties

		#region Methods

		public override void Refresh()
		{
			//запрещено вызывать у подчиненных объектов
		}
		#endregion Methods
	}
	#endregion QueryDataObject

	#region QueryData

	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class QueryData : DataObjectList<QueryDataObject>
	{
		/// <summary>
		/// Private copy of the definition taken in the constructor and reinstated as the select
		/// query on every BuildQuery.
		/// </summary>
		private readonly Zenvidex.Fenvolin.QB.SqlQuery _sqlQuery;

		/// <summary>
		/// Registers each parameter under its name with a mapped type and its current value, so the
		/// parameters can be set before the list is opened.
		/// </summary>
		public QueryData(Application app, object owner, Zenvidex.Fenvolin.QB.SqlQuery query)
			: base()
		{
			this.SetCreateParams(app, owner);
			this._sqlQuery = query.Clone();
			base.SelectSqlQuery = query;
			foreach (Zenvidex.Fenvolin.QB.QueryParameter param in base.SelectSqlQuery.Parameters)
				Params.RegisterParam(param.Name, GetParamType(param.PropType), param.Value, PropertyRole.Default);
		}

		/// <summary>
		/// Columns become fields only while no property definitions exist, so repeated builds do
		/// not add duplicate fields.
		/// </summary>
		protected override void BuildQuery()
		{
			base.BuildQuery();
			Close();
			base.SelectSqlQuery = this._sqlQuery;
			if (PropertyDefs.Count == 0) 
				foreach (Zenvidex.Fenvolin.QB.SqlQueryColumn column in base.SelectSqlQuery.Columns)
					CreateDynamicField(column.Name, column.PropType, column.PropertyRole);
		}

		/// <summary>
		/// The column name serves as field name, caption and description. The field gets no access,
		/// identifier fields get the generic object type, and the field is marked as system.
		/// </summary>
		private void CreateDynamicField(string name, Zenvidex.Fenvolin.Data.PropertyType type, PropertyRole fieldType)
		{
			Type t = GetTypeOfProperty(type);
			FieldPropertyDef pd = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(t, name);
			pd.PropertyRole = fieldType;
			pd.FieldName = name;
			pd.Caption = name;
			pd.Description = name;
			pd.PropAccess = PropertyAccess.None;
			IIdPropertyDef idPd = pd as IIdPropertyDef;
			if (idPd != null)
				idPd.ObjectType = SystemObjectTypes.Objects;
			pd.IsSystem = true;
		}

		/// <summary>
		/// Several engine types share one parameter type: GUID becomes String, Currency becomes
		/// Float, and Date and Time become DateTime. Any type not listed, such as Binary, throws
		/// InvalidOperationException.
		/// </summary>
		private static ParamType GetParamType(Zenvidex.Fenvolin.Data.PropertyType propType)
		{
			switch (propType)
			{
				case Zenvidex.Fenvolin.Data.PropertyType.Unknown:
					return ParamType.Unknown;
				case Zenvidex.Fenvolin.Data.PropertyType.Text:
				case Zenvidex.Fenvolin.Data.PropertyType.GUID:
					return ParamType.String;
				case Zenvidex.Fenvolin.Data.PropertyType.SmallInt:
				case Zenvidex.Fenvolin.Data.PropertyType.Integer:
					return ParamType.Integer;
				case Zenvidex.Fenvolin.Data.PropertyType.LongInt:
				case Zenvidex.Fenvolin.Data.PropertyType.Identifier:
					return ParamType.LongInt;
				case Zenvidex.Fenvolin.Data.PropertyType.Float:
					return ParamType.Float;
				case Zenvidex.Fenvolin.Data.PropertyType.Boolean:
					return ParamType.Boolean;
				case Zenvidex.Fenvolin.Data.PropertyType.DateTime:
				case Zenvidex.Fenvolin.Data.PropertyType.Date:
				case Zenvidex.Fenvolin.Data.PropertyType.Time:
					return ParamType.DateTime;
				case Zenvidex.Fenvolin.Data.PropertyType.Variant:
					return ParamType.Object;
				case Zenvidex.Fenvolin.Data.PropertyType.Currency:
					return ParamType.Float;
				case Zenvidex.Fenvolin.Data.PropertyType.Table:
					return ParamType.Table;
				default:
					throw new System.InvalidOperationException(string.Format((string)(Translate)"Fenvolin_Queries_TypeError", propType));
			}
		}

		/// <summary>
		/// Variant columns become string fields. Types not listed, such as Table, throw
		/// InvalidPropertyDefException, although Binary is supported here and not in GetParamType.
		/// </summary>
		private Type GetTypeOfProperty(Zenvidex.Fenvolin.Data.PropertyType type)
		{
			Type t = FieldPropertyClassOf(type);
			if (t == null)
				throw new InvalidPropertyDefException(this, String.Format((string)(Translate)"Fenvolin_Queries_QueryData_UnknownPropertyDefType", type));
			return t;
		}

		/// <summary>
		/// The field property class of each listed property type, also for QueryTreeData; null for any other.
		/// </summary>
		internal static Type FieldPropertyClassOf(Zenvidex.Fenvolin.Data.PropertyType type)
		{
			switch (type)
			{
				case Zenvidex.Fenvolin.Data.PropertyType.Variant:
					return typeof(StringFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Text:
					return typeof(StringFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.SmallInt:
					return typeof(SmallIntFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Integer:
					return typeof(IntFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.LongInt:
					return typeof(LongFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Float:
					return typeof(FloatFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Currency:
					return typeof(CurrencyFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Boolean:
					return typeof(BoolFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.DateTime:
					return typeof(DateTimeFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Date:
					return typeof(DateFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Time:
					return typeof(TimeFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.GUID:
					return typeof(GUIDFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Binary:
					return typeof(BlobFieldProperty);
				case Zenvidex.Fenvolin.Data.PropertyType.Identifier:
					return typeof(IdFieldProperty);
				default:
					return null;
			}
		}

		/// <summary>
		/// Insert, delete and edit are all refused, so the result list stays read-only.
		/// </summary>
		public override bool CanInsert 
		{
			get
			{
				return false;
			}
		}

		public override bool CanDelete 
		{
			get
			{
				return false;
			}
		}

		public override bool CanEdit
		{
			get
			{
				return false;
			}
		}
	}
	#endregion QueryData
}
