/*
 * Defines the detail-form record, the list that loads and saves such records, and an exception
 * type for the list. DetailForm wraps one row as typed field properties. When new, it copies the
 * master form class and master query from its owning list's parameters and assigns a fresh UID. It
 * reorders itself by calling a stored procedure and refreshing that list. DetailForms builds its
 * select, refresh, insert, update and delete SQL from the FormNotation, QueryID and
 * ConfigurationID parameters. It joins the configuration link view and sorts by configuration and
 * then by sort order. Item rights depend on the ID, and list rights depend on the ConfigurationID
 * parameter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Представляет объект "Форма детальной записи".
	/// </summary>
	[ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
	[Caption("Fenvolin_DetailForms_DetailForm")]
	
	public sealed class DetailForm : BaseObject, IDetailForm, ISupportOrdering
	{
		/// <summary>
		/// Every field property is bound to this object here, because the getters below only return
		/// these readonly instances and would otherwise hand back null.
		/// </summary>
		public DetailForm()
		{
			queryID = new LookupFieldProperty(this);
			masterFormClassName = new StringFieldProperty(this);
			formClassName = new StringFieldProperty(this);
			caption = new StringFieldProperty(this);
			visible = new BoolFieldProperty(this);
			docStyle = new IntFieldProperty(this);
			iconID = new IntFieldProperty(this);
			imageIndex = new IntFieldProperty(this);
			uID = new GUIDFieldProperty(this);
			queryNotation = new StringFieldProperty(this);
			queryName = new StringFieldProperty(this);
			masterQueryID = new LookupFieldProperty(this);
			masterQueryNotation = new StringFieldProperty(this);
			masterQueryName = new StringFieldProperty(this);
			beginGroup = new BoolFieldProperty(this);
			sortOrder = new IntFieldProperty(this);
		}
		
		#region Свойства объекта
		
			/// <summary>
			/// Идентификатор объекта.
			/// </summary>
			[ObjectType(SystemObjectTypes.DetailForms)]
			[FieldName("ID")]
			[Caption("Fenvolin_IDSTRING")]
			[PropertyRole(PropertyRole.ID)]
			[IsRequired]
			[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
			[IsKeyProperty()]
			public override IdFieldProperty ID
			{
				[System.Diagnostics.DebuggerStepThrough()]
				get { return base.ID; }
			}
			
			#region Properties declaration

		/// <summary>
		/// Lookup to a query row: the field mappings copy the query's Notation and Name into
		/// QueryNotation and QueryName, and RefreshSQL reloads that query by ID. Access is marked
		/// Insert, unlike the InsertEdit fields.
		/// </summary>
		private readonly LookupFieldProperty queryID;
		/// <summary>
		/// Идентификатор запроса.
		/// </summary>
		[PropertyAccess(PropertyAccess.Insert)]
		[FieldMapping("QueryID", "ID")]
		[Description("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
		[FieldName("QueryID")]
		[Caption("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
		
		[FieldMapping("QueryNotation", "Notation")]
		[ObjectType(SystemObjectTypes.Queries)]
		[DisplayProperty("QueryNotation")]
		[FieldMapping("QueryName", "Name")]
		[RefreshSQL("select * from Views.Queries where ID = @ID")]
		public LookupFieldProperty QueryID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return queryID;
			}
		}
		/// <summary>
		/// Filled from the list's FormNotation parameter when a new item is initialised, and
		/// compared with that same parameter in the list's select filter.
		/// </summary>
		private readonly StringFieldProperty masterFormClassName;
		/// <summary>
		/// Минимальный класс формы главной записи для типа формы.
		/// </summary>
		[Description("Fenvolin_DetailForms_MasterFormClassName")]
		[FieldName("MasterFormClassName")]
		[Caption("Fenvolin_DetailForms_MasterFormClassName")]
		
		public StringFieldProperty MasterFormClassName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return masterFormClassName;
			}
		}
		#endregion

		#region Properties declaration

		private readonly StringFieldProperty formClassName;
		/// <summary>
		/// Имя класса формы детальной записи.
		/// </summary>
		[PropertyAccess(PropertyAccess.Insert)][Caption("Fenvolin_DetailForms_FormClassName")]
		[IsRequired]
		[Description("Fenvolin_DetailForms_FormClassName")]
		[FieldName("FormClassName")]
		
		public StringFieldProperty FormClassName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return formClassName;
			}
		}
		#endregion

		#region Properties declaration

		private readonly StringFieldProperty caption;
		/// <summary>
		/// Отображаемое наименование.
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("Caption")]
		[Caption("Fenvolin_DetailForms_Caption")]
		
		public StringFieldProperty Caption
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return caption;
			}
		}
		#endregion

		#region Properties declaration

		private readonly BoolFieldProperty visible;
		/// <summary>
		/// Признак отображения.
		/// </summary>
		[DefaultValue(false)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		[Caption("Fenvolin_DetailForms_Visible")]
		[FieldName("Visible")]
		
		public BoolFieldProperty Visible
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return visible;
			}
		}
		#endregion

		#region Properties declaration

		private readonly IntFieldProperty docStyle;
		/// <summary>
		/// Режим просмотра записей в форме.
		/// </summary>
		[DefaultValue(2)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		[Caption("Fenvolin_DetailForms_DocStyle", false)]
		[FieldName("DocStyle")]
		
		public IntFieldProperty DocStyle
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return docStyle;
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Picked from the Icons list; the mappings take the icon's ID and its Number, which lands
		/// in ImageIndex, the property shown in place of the raw ID.
		/// </summary>
		private readonly IntFieldProperty iconID;
		/// <summary>
		/// Идентификатор изображения.
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[BizObjectListType(typeof(Icons))]
		[FieldMapping("ImageID", "ID")]
		[FieldMapping("ImageIndex", "Number")]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[Caption("Fenvolin_ObjectTypes_Image")]
		[Description("Fenvolin_ObjectTypes_ImageDescription")]
		[DisplayProperty("ImageIndex")]
		[FieldName("IconID")]
		
		public IntFieldProperty IconID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return iconID;
			}
		}
		private readonly IntFieldProperty imageIndex;
		/// <summary>
		/// Image index.
		/// </summary>
		[PropertyRole(PropertyRole.ImageIndex)]
		[Description("Fenvolin_ObjectTypes_ImageIndexDescription")]
		[Caption("Fenvolin_ObjectTypes_ImageIndex")]
		[FieldName("ImageIndex")]
		
		public IntFieldProperty ImageIndex
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return imageIndex;
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Required, and InitializeInternal always sets a new Guid on new items, so a new record
		/// never reaches saving with this field empty.
		/// </summary>
		private readonly GUIDFieldProperty uID;
		/// <summary>
		/// Уникальный идентификатор.
		/// </summary>
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Fenvolin_GUID")]
		[FieldName("UID")]
		
		public GUIDFieldProperty UID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return uID;
			}
		}
		#endregion

		#region Properties declaration

		private readonly StringFieldProperty queryNotation;
		/// <summary>
		/// Notation.
		/// </summary>
		[Description("Fenvolin_DetailForms_QueryNotation")]
		[FieldName("QueryNotation")]
		[Caption("Fenvolin_DetailForms_QueryNotation")]
		
		public StringFieldProperty QueryNotation
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return queryNotation;
			}
		}
		private readonly StringFieldProperty queryName;
		/// <summary>
		/// Имя запроса.
		/// </summary>
		[FieldName("QueryName")]
		[Description("Fenvolin_DetailForms_QueryName")]
		[Caption("Fenvolin_DetailForms_QueryName")]
		
		public StringFieldProperty QueryName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return queryName;
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Lookup to the master record's query, filled from the list's QueryID parameter for new
		/// items; its Notation and Name are mapped into MasterQueryNotation and MasterQueryName.
		/// </summary>
		private readonly LookupFieldProperty masterQueryID;
		/// <summary>
		/// ID запроса в привязанной Главной записи.
		/// </summary>
		[FieldMapping("MasterQueryNotation", "Notation")]
		[FieldMapping("MasterQueryName", "Name")]
		[ObjectType(SystemObjectTypes.Queries)]
		[DisplayProperty("MasterQueryNotation")]
		[FieldMapping("MasterQueryID", "ID")]
		[RefreshSQL("select * from Views.Queries where ID = @ID")]
		[Description("Fenvolin_DetailForms_MasterQueryIdentifier")]
		[FieldName("MasterQueryID")]
		[Caption("Fenvolin_DetailForms_MasterQueryIdentifier")]
		
		public LookupFieldProperty MasterQueryID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return masterQueryID;
			}
		}
		private readonly StringFieldProperty masterQueryNotation;
		/// <summary>
		/// Notation запроса в привязанной Главной записи.
		/// </summary>
		[Description("Fenvolin_DetailForms_MasterQueryNotation")]
		[Caption("Fenvolin_DetailForms_MasterQueryNotation")]
		[FieldName("MasterQueryNotation")]
		
		public StringFieldProperty MasterQueryNotation
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return masterQueryNotation;
			}
		}
		private readonly StringFieldProperty masterQueryName;
		/// <summary>
		/// Имя запроса в привязанной Главной записи.
		/// </summary>
		[Description("Fenvolin_DetailForms_MasterQueryName")]
		[FieldName("MasterQueryName")]
		[Caption("Fenvolin_DetailForms_MasterQueryName")]
		
		public StringFieldProperty MasterQueryName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return masterQueryName;
			}
		}
		#endregion

		#region Properties declaration

		private readonly BoolFieldProperty beginGroup;
		/// <summary>
		/// Создать перед группой.
		/// </summary>
		[DefaultValue(false)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Fenvolin_DetailForms_BeginGroup")]
		[Description("Fenvolin_DetailForms_BeginGroup")]
		[FieldName("BeginGroup")]
		
		public BoolFieldProperty BeginGroup
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return beginGroup;
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// The list itself sorts by the SortOrder column of the configuration link view, not by
		/// this field, and Move changes positions through a stored procedure.
		/// </summary>
		private readonly IntFieldProperty sortOrder;
		/// <summary>
		/// Последовательность загрузки .
		/// </summary>
		[PropertyRole(PropertyRole.OrderNumber)]
		[PropertyAccess(PropertyAccess.Edit)]
		[Caption("Fenvolin_SortOrder")]
		[Description("Fenvolin_SortOrder")]
		[FieldName("SortOrder")]
		[ObsoleteAttribute("Столбец не должен допускать редактирования!")]
		public IntFieldProperty SortOrder
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return sortOrder;
			}
		}
		#endregion

		#endregion
		/// <summary>
		/// Инициализация.
		/// </summary>
		protected internal override void InitializeInternal()
		{
			// The base runs first so the field properties are set up before the defaults below
			// overwrite them.
			base.InitializeInternal();
			// Only new items get defaults; rows loaded from the database keep their stored values.
			if (IsNewItem)
			{
				// FormNotation defaults to an empty string on the list, so the master form class
				// stays unset unless the caller supplied one.
				if (!String.IsNullOrEmpty(Owner.Params["FormNotation"].AsString))
				{
					MasterFormClassName.DirectValue = Owner.Params["FormNotation"].Value;
				}
				// QueryID defaults to -1, so only a positive value is copied: -1 or 0 leaves
				// MasterQueryID unset, and 57 sets it to 57.
				if (Owner.Params["QueryID"].AsLongInt > 0)
				{
					MasterQueryID.DirectValue = Owner.Params["QueryID"].Value;
				}
				// UID is required, so each new item receives its own fresh Guid here.
				UID.DirectValue = Guid.NewGuid();
			}
		}

		#region Объектные методы
		
		
		/// <summary>
		/// Даёт значение, определяющее возможность изменения объекта.
		/// При реализации необходимо учитывать текущее состояние объекта в контексте не только текущего, но и других пользователей. Также не следует учитывать права текущего пользователя.
		/// </summary>
		public override bool AllowEdit
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// New items skip the ID test and use only the base rule, because they have no
				// stored ID yet.
				if (IsNewItem)
				{
					return base.AllowEdit;
				}
				else
				{
					// Saved items are editable only when the ID is at least 100000 and the base
					// allows it: ID 99999 gives false, ID 100000 gives whatever the base returns.
					return (ID.AsLongInt >= 100000) && base.AllowEdit;
				}
			}
		}
		
		/// <summary>
		/// Даёт значение, определяющее возможность удаления объекта.
		/// При реализации необходимо учитывать текущее состояние объекта в контексте не только текущего, но и других пользователей. Также не следует учитывать права текущего пользователя.
		/// </summary>
		public override bool AllowDelete
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// There is no IsNewItem branch here, so the 100000 ID threshold applies to every
				// item, combined with the base delete permission.
				return (ID.AsLongInt >= 100000) && base.AllowDelete;
			}
		}

		/// <summary>
		/// Перемещает объект в указанном направлении.
		/// </summary>
		/// <param name="direction">Направление перемещения.</param>
		public void Move(MoveDirection direction)
		{
			// AllowMove is checked first, so a sideways move, or a vertical move that is not
			// allowed, throws instead of doing nothing silently.
			if (!AllowMove(direction))
			{
				throw new NotSupportedException();
			}
			
			string op;
			// Up becomes the sign "<" and Down becomes ">"; that sign is spliced into the text of
			// the stored procedure call.
			switch (direction)
			{
				case MoveDirection.Up:
					op = "<";
					break;
					
				case MoveDirection.Down:
					op = ">";
					break;
					
				default:
					return;
			}
			// The id passed in is read from the column that BuildQuery adds under the same
			// resource alias, which is the ID of the configuration link row, not the form's own
			// ID.
			Application.SqlExec("EXEC Fenvolin.sp_MoveDetailForm '" + op + "?'", true, FenvolinKeyEntry.DetailFormsKeyEntry, Tools.Converter.ToLongInt(DataRow[NativeLatest.Res.VB_12986]));
			// The list is reloaded after the procedure runs so that its order and the first and
			// last flags reflect the new database order.
			Owner.Refresh();
		}
		
		/// <summary>
		/// Определяет возможность перемещения объекта в указанном направлении.
		/// </summary>
		/// <param name="direction">Направление перемещения.</param>
		/// <returns>Значение, определяющее возможность перемещения объекта в указанном направлении.</returns>
		public bool AllowMove(MoveDirection direction)
		{
			// Only vertical moves exist. Up needs a saved, editable item that is not first, and
			// Down needs one that is not last. For example, the first of three editable items can
			// move Down but not Up.
			switch (direction)
			{
				case MoveDirection.Left:
				case MoveDirection.Right:
					return false;
					
				case MoveDirection.Up:
					return (!IsNewItem) && AllowEdit && (!IsFirstItem);
					
				case MoveDirection.Down:
					return (!IsNewItem) && AllowEdit && (!IsLastItem);
					
				default:
					return false;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Представляет список объектов "Форма детальной записи".
	/// </summary>
	[ComVisible(false)]
	[Param("FormNotation", ParamType.String, "")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.DetailForms)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
	[Param("QueryID", ParamType.Integer, -1)]
	[Param("Configurations", ParamType.Object, null)]
	[Caption("Fenvolin_Configurations_DetailForms")]
	[Param("ConfigurationID", ParamType.Integer, -1)]
	
	public sealed class DetailForms : BaseObjectList<DetailForm>, IDetailForms
	{
		#region Properties declaration

		/// <summary>
		/// Отображаемое наименование.
		/// </summary>
		public PropertyDef Caption
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Each of these returns the list-level definition for the DetailForm property of
				// the same name, looked up by that name string.
				return PropertyDefs["Caption"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Признак отображения.
		/// </summary>
		public PropertyDef Visible
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["Visible"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Режим просмотра записей в форме.
		/// </summary>
		public PropertyDef DocStyle
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["DocStyle"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Идентификатор изображения.
		/// </summary>
		public PropertyDef IconID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["IconID"];
			}
		}
		/// <summary>
		/// Image index.
		/// </summary>
		public PropertyDef ImageIndex
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["ImageIndex"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Уникальный идентификатор.
		/// </summary>
		public PropertyDef UID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["UID"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Минимальный класс формы главной записи для типа формы.
		/// </summary>
		public PropertyDef MasterFormClassName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["MasterFormClassName"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Имя класса формы детальной записи.
		/// </summary>
		public PropertyDef FormClassName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["FormClassName"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Notation.
		/// </summary>
		public PropertyDef QueryNotation
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["QueryNotation"];
			}
		}
		/// <summary>
		/// Имя запроса.
		/// </summary>
		public PropertyDef QueryName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["QueryName"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Создать перед группой.
		/// </summary>
		public PropertyDef BeginGroup
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["BeginGroup"];
			}
		}
		#endregion

		#region Properties declaration

		/// <summary>
		/// Последовательность загрузки .
		/// </summary>
		public PropertyDef SortOrder
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["SortOrder"];
			}
		}
		/// <summary>
		/// Идентификатор запроса.
		/// </summary>
		public PropertyDef QueryID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["QueryID"];
			}
		}
		/// <summary>
		/// ID запроса в привязанной Главной записи.
		/// </summary>
		public PropertyDef MasterQueryID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["MasterQueryID"];
			}
		}
		/// <summary>
		/// Notation запроса в привязанной Главной записи.
		/// </summary>
		public PropertyDef MasterQueryNotation
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["MasterQueryNotation"];
			}
		}
		/// <summary>
		/// Имя запроса в привязанной Главной записи.
		/// </summary>
		public PropertyDef MasterQueryName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return PropertyDefs["MasterQueryName"];
			}
		}
		#endregion


		#region Объектные методы
		
		/// <summary>
		/// Дает значение, определяющее возможность вставки новых элементов в список.
		/// При реализации необходимо учитывать текущее состояние списка в контексте не только текущего, но и других пользователей. Также не следует учитывать права текущего пользователя.
		/// </summary>
		public override bool CanInsert
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Inserting is refused in system configurations. It also needs FormNotation or a
				// positive QueryID, because InitializeInternal draws the new item's master link
				// from these. With FormNotation empty and QueryID -1, inserting is refused.
				if (IsSystemConfiguration())
					return false;
				
				if (string.IsNullOrEmpty(Params["FormNotation"].AsString) && Params["QueryID"].AsLongInt <= 0)
					return false;
				
				return base.CanInsert;
			}
		}
		
		/// <summary>
		/// Дает значение, определяющее возможность изменения списка.
		/// При реализации необходимо учитывать текущее состояние списка в контексте не только текущего, но и других пользователей. Также не следует учитывать права текущего пользователя.
		/// </summary>
		public override bool CanEdit
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Only the configuration test is added here; per-item ID limits are applied by
				// DetailForm.AllowEdit.
				if (IsSystemConfiguration())
					return false;
				
				return base.CanEdit;
			}
		}
		
		/// <summary>
		/// Дает значение, определяющее возможность удаления элементов, при необходимости учитывая положение текущего элемента.
		/// При реализации необходимо учитывать текущее состояние списка в контексте не только текущего, но и других пользователей. Также не следует учитывать права текущего пользователя.
		/// </summary>
		public override bool CanDelete
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// As with editing, a system configuration blocks deletion for the whole list
				// before the base rule is consulted.
				if (IsSystemConfiguration())
					return false;
					
				return base.CanDelete;
			}
		}
		

		/// <summary>
		/// Вызывается после создания объекта.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		protected override void Created()
		{
			base.Created();
			// The delete statement does not depend on any parameter, so it is set once at
			// creation, while insert and update are rebuilt in BuildQuery.
			DeleteSQL = NativeLatest.Res.VB_12982;
		}
		
		/// <summary>
		/// Строит и сохраняет SQL-запросы для получения/обновлениия данных в списке.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		protected override void BuildQuery()
		{
			// With a positive ConfigurationID, the id is appended as text to the insert and update
			// statements; otherwise a different pair of statements is used. A ConfigurationID of 0
			// therefore takes the else branch here.
			if (Params["ConfigurationID"].AsLongInt > 0)
			{
				InsertSQL = NativeLatest.Res.VB_13062 + Params["ConfigurationID"].AsLongInt.ToString() + "";
				UpdateSQL = NativeLatest.Res.VB_13426 + Params["ConfigurationID"].AsLongInt.ToString();
			}
			else
			{
				InsertSQL = NativeLatest.Res.VB_13790;
				UpdateSQL = NativeLatest.Res.VB_14158;
			}
			// The base builds the select query, and the steps below then extend it, so this call
			// must come before FirstQuery is read.
			base.BuildQuery();
			SelectQuery sel = SelectSqlQuery.FirstQuery;
			QB.Schema.Views.DetailForms t = (QB.Schema.Views.DetailForms) sel.From[DataSourceAlias()];

			// The parameter names match the list's Param attributes, so FormNotation and QueryID
			// reach the SQL as parameters rather than spliced text, and only when they carry a
			// real value.
			if (!string.IsNullOrEmpty(Params["FormNotation"].AsString))
				sel.Where.EqualTo(t.MasterFormClassName, SelectSqlQuery.Parameters.Add("FormNotation", PropertyType.Text));

			if (Params["QueryID"].AsLongInt > 0)
				sel.Where.EqualTo(t.MasterQueryID, SelectSqlQuery.Parameters.Add("QueryID", PropertyType.LongInt));

			// join with DetailFormConfigurations
			QB.Schema.Views.DetailFormConfigurations df = sel.From.AddView<QB.Schema.Views.DetailFormConfigurations>(NativeLatest.Res.VB_12764); 
			// The inner join drops forms that have no configuration link row. A form linked to
			// several of the filtered configurations appears once per link.
			sel.Joins.Add(t.InnerJoin(df).On(t.ID.EqualTo(df.DetailFormID)));
			// The default ConfigurationID of -1 means filter by the current user's configurations.
			// A user with none gets an IN list holding only -1, which matches a link row only if
			// its ConfigurationID is -1. A ConfigurationID of 0 or more takes the equality branch.
			if (Params["ConfigurationID"].AsLongInt < 0)
			{
				Expression[] uc = this.GetUserConfigurations();
				if (uc != null)
					sel.Where.In(df.ConfigurationID, uc);
				else
				{ 
					sel.Where.In(df.ConfigurationID, new Expression(-1));
				}
			}
			else
				sel.Where.EqualTo(df.ConfigurationID, SelectSqlQuery.Parameters.Add("ConfigurationID", PropertyType.LongInt));
				
			// The link row's ID is added under a resource alias, and Move reads it back by that
			// same alias.
			sel.Columns.Add(df.ConfigurationID);
			sel.Columns.Add(df.SortOrder);
			sel.Columns.Add(df.ID, NativeLatest.Res.VB_12986);
			
			// The refresh query is cloned after the join and columns are in place, but before the
			// ordering is added. Its WHERE is then replaced by a single ID test, so a refresh
			// re-reads one row regardless of the FormNotation, QueryID or configuration filters.
			RefreshSqlQuery = SelectSqlQuery.Clone();
			SelectQuery selRQ = RefreshSqlQuery.FirstQuery;
			// The view is taken again from the clone, because the earlier reference belongs to the
			// original select query.
			t = (QB.Schema.Views.DetailForms) selRQ.From[DataSourceAlias()];
			QueryParameter pID = RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier);
			selRQ.Where.Clear();
			selRQ.Where.EqualTo(t.ID, pID);

			// Ordering by configuration and then by sort order gives the sequence that the first
			// and last tests and Move work on.
			SelectSqlQuery.OrderBy.Add(df.ConfigurationID);
			SelectSqlQuery.OrderBy.Add(df.SortOrder);

		}

		/// <summary>
		/// Возвращает идентификаторы конфигураций текущего пользователя.
		/// </summary>
		/// <returns>Массив идентификаторов конфигураций текущего пользователя</returns>
		private Expression[] GetUserConfigurations()
		{
			// Each of the current user's employee configurations contributes its ConfigurationID,
			// wrapped as a SQL expression in list order. With no configurations, the method
			// returns null rather than an empty array, and BuildQuery then substitutes -1.
			EmployeeConfigurations emplConf = Application.Configuration.EmployeeConfigurations(Application.CurrentUserId);
			if (emplConf.Count > 0)
			{
				Expression[] conf = new Expression[emplConf.Count];

				for (Int32 i = 0; i < emplConf.Count; i++)
					conf[i] = new Expression(emplConf[i].ConfigurationID.AsLongInt);

				return conf;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Определяет, является ли текущая конфигурация системной и не подлежит ли она редактированию.
		/// </summary>
		private bool IsSystemConfiguration()
		{
			// Any negative ConfigurationID, including the default -1, or exactly 1200 counts as a
			// system configuration: -1 and 1200 give true, while 0 and 5 give false.
			if (Params["ConfigurationID"].AsLongInt < 0 || 
				Params["ConfigurationID"].AsLongInt == 1200)
				return true;
			
			return false;

		}
		
		#endregion
	}
	/// <summary>
	/// Представляет исключение класса "Список форм детальных записей".
	/// </summary>
	[Serializable]
	[ComVisible(false)]
	public sealed class DetailFormsException: CustomException
	{
		
		/// <summary>
		/// Инициализация.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public DetailFormsException(object sender, string message): base(sender, message, ErrorCode.Generic)
		{
		}
	}
}
