/*
 * Describes three stored records and how they are read and written. UI forms have a generated ID,
 * a notation and a comment. The list of forms carries its create, update, delete and refresh
 * statements. Document viewers hold the ActiveX ProgId, the CLR class ID, call strings for open,
 * close, version check and init, an example file and a flag. Forms go through the CreateForm and
 * DeleteForm procedures and are selected from the Forms view, and a viewer sets its flag to false
 * when it is created new.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary> Форма </summary>
	[Caption("Vogbit_UIForms_Form")]
	[ComVisible(false)]
	public sealed class UIForm : DataObject
	{
		/// <summary> Ид. </summary>
		private readonly IdentityFieldProperty id;

		/// <summary> Примечание </summary>
		private readonly StringFieldProperty notation;

		/// <summary> Комментарий </summary>
		private readonly StringFieldProperty comment;

		public UIForm()
		{
			// The ID field is an identity property; the ID property below marks it as the key and
			// names object_gen as its generator.
			id = new IdentityFieldProperty(this);
			notation = new StringFieldProperty(this);
			comment = new StringFieldProperty(this);
		}
		/// <summary> Ид. </summary>
		[Description("Vogbit_UIForms_FormIdentifier")]
		[IsKeyProperty]
		[IsRequired]
		[ObjectType(SystemObjectTypes.Forms)]
		[PropertyRole(PropertyRole.ID)]
		[FieldName("ID")]
		[Caption("Vogbit_IDSTRING")]
		[Generator("object_gen")]
		public IdentityFieldProperty ID
		{
			get
			{
				return id;
			}
		}
		/// <summary> Примечание </summary>
		[Description("Vogbit_UIForms_FormNotation")]
		[IsRequired]
		[FieldName("Notation")]
		[Caption("Vogbit_Notation")]
		public StringFieldProperty Notation
		{
			get
			{
				return notation;
			}
		}
		/// <summary> Комментарий </summary>
		[Description("Vogbit_UIForms_FormComment")]
		[IsRequired]
		[FieldName("Name")]
		[Caption("Vogbit_Comment")]
		public StringFieldProperty Comment
		{
			// Comment is stored in the column named Name, not in a Comment column, so queries and
			// procedures see it under Name.
			get
			{
				return comment;
			}
		}
	}

	/// <summary> Список форм </summary>
	[Caption("Vogbit_UIForms_Forms")]
	[ComVisible(false)]
	public sealed class UIForms : DataObjectList<UIForm>
	{
		public UIForms()
		{
		}

		/// <summary>
		/// Unlike the other list classes, this constructor does not chain to this(); it passes the
		/// application and owner straight to SetCreateParams.
		/// </summary>
		public UIForms(Application app, object owner)
		{
			SetCreateParams(app, owner);
		}

		protected override void Created()
		{
			base.Created();
			// Create and update share the CreateForm procedure, while delete passes only the @ID
			// key to DeleteForm.
			InsertSQL = "exec [Vogbit].[CreateForm]";
			UpdateSQL = "exec [Vogbit].[CreateForm]";
			DeleteSQL = "exec [Vogbit].[DeleteForm] @ID";
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();

			// The main select takes every column of the Forms view with no filter, so loading the
			// list reads all forms.
			SelectQuery squery = SqlQuery.CreateSelectQuery();
			Zenvidex.Fenvolin.QB.Schema.Views.Forms forms = squery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Forms>();
			squery.Columns.AddAllColumns(forms);
			SelectSqlQuery = (SqlQuery)squery;

			// The refresh query is a clone, so the ID filter added below changes only refresh and
			// not the main select; without the clone every list load would need an @ID value.
			RefreshSqlQuery = SelectSqlQuery.Clone();
			squery = RefreshSqlQuery.FirstQuery;
			// The filter uses the ID column of the clone's first FROM source and adds an
			// Identifier parameter named ID, so a refresh reloads the one form whose key is bound
			// to @ID.
			squery.Where.EqualTo(((Zenvidex.Fenvolin.QB.Schema.Views.Forms)squery.From[0]).ID, squery.Parameters.Add("ID", PropertyType.Identifier));
		}
	}

	/// <summary> Вьювер </summary>
	[Caption("Vogbit_Viewers_Viewer")]
	[ComVisible(false)]
	public sealed class Viewer : BaseObject, IViewer
	{
		/// <summary> Ид. (вычисляемое поле) </summary>
		[Description("Vogbit_BaseObjectList_IdentifierDescription")]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.Viewers)]
		[IsRequired]
		[IsKeyProperty]
		[FieldName("ID")]
		[Caption("Vogbit_IDSTRING")]
		public override IdFieldProperty ID
		{
			// The override only returns base.ID; it exists to attach the key, role, object-type
			// and caption attributes to the inherited ID.
			get
			{
				return base.ID;
			}
		}

		/// <summary>Наименование (уникальное)</summary>
		private readonly StringFieldProperty name;

		/// <summary>Progid ActiveX-компонента</summary>
		private readonly StringFieldProperty progId;

		/// <summary> Ид. класса в CLR </summary>
		private readonly StringFieldProperty classId;

		/// <summary> Вызов метода, открывающего отображение документа </summary>
		private readonly StringFieldProperty openCall;

		/// <summary> Вызов метода, закрывающего отображение документа </summary>
		private readonly StringFieldProperty closeCall;

		/// <summary> Вызов метода, проверяющего версию </summary>
		private readonly StringFieldProperty checkCall;

		/// <summary> Вызов метода инициализации вьювера после его создания </summary>
		private readonly StringFieldProperty init;

		/// <summary> Пример </summary>
		private readonly BlobFieldProperty example;

		/// <summary> Имя файла примера </summary>
		private readonly StringFieldProperty exampleFileName;

		/// <summary> Использовать свойства сформированные при запуске </summary>
		private readonly BoolFieldProperty useInitProperties;

		/// <summary>
		/// Base construction runs first, then each field is bound to this viewer as its owner.
		/// </summary>
		public Viewer()
			: base()
		{
			name = new StringFieldProperty(this);
			progId = new StringFieldProperty(this);
			classId = new StringFieldProperty(this);
			openCall = new StringFieldProperty(this);
			closeCall = new StringFieldProperty(this);
			checkCall = new StringFieldProperty(this);
			init = new StringFieldProperty(this);
			// Example is a blob. Its property names BinModified and BinIsNull as its modified and
			// null fields, and it carries its own refresh statement that selects only Example for
			// the row at @ID.
			example = new BlobFieldProperty(this);
			exampleFileName = new StringFieldProperty(this);
			useInitProperties = new BoolFieldProperty(this);
		}
		/// <summary>Наименование (уникальное)</summary>
		[Caption("Vogbit_Name")]
		[Description("Vogbit_Name")]
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Name
		{
			get
			{
				return name;
			}
		}
		/// <summary>Progid ActiveX-компонента</summary>
		[Caption("Vogbit_Viewers_ProgId")]
		[Description("Vogbit_Viewers_ProgIdDescription")]
		[FieldName("ProgId")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[PropertyAccess(PropertyAccess.Insert)]
		public StringFieldProperty ProgId
		{
			get
			{
				return progId;
			}
		}
		/// <summary> Ид. класса в CLR </summary>
		[Caption("Vogbit_Viewers_ClassId")]
		[Description("Vogbit_Viewers_ClassIdDescription")]
		[FieldName("ClassId")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[PropertyAccess(PropertyAccess.Insert)]
		public StringFieldProperty ClassId
		{
			get
			{
				return classId;
			}
		}
		/// <summary> Вызов метода, открывающего отображение документа </summary>
		[Caption("Vogbit_Viewers_OpenCall")]
		[Description("Vogbit_Viewers_OpenCallDescription")]
		[FieldName("OpenCall")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty OpenCall
		{
			get
			{
				return openCall;
			}
		}
		/// <summary> Вызов метода, закрывающего отображение документа </summary>
		[Caption("Vogbit_Viewers_CloseCall")]
		[Description("Vogbit_Viewers_CloseCallDescription")]
		[FieldName("CloseCall")]
		[PropertyRole(PropertyRole.Caption)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty CloseCall
		{
			get
			{
				return closeCall;
			}
		}
		/// <summary> Вызов метода, проверяющего версию </summary>
		[Caption("Vogbit_Viewers_CheckCall")]
		[Description("Vogbit_Viewers_CheckCallDescription")]
		[FieldName("CheckCall")]
		[PropertyRole(PropertyRole.Caption)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty CheckCall
		{
			get
			{
				return checkCall;
			}
		}
		/// <summary> Вызов метода инициализации вьювера после его создания </summary>
		[FieldName("Init")]
		[PropertyRole(PropertyRole.Default)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Init
		{
			get
			{
				return init;
			}
		}
		/// <summary> Пример </summary>
		[ModifiedField("BinModified")]
		[RefreshSQL("SELECT Example FROM [Views].[Viewers] WHERE ID = @ID")]
		[FieldName("Example")]
		[IsNullField("BinIsNull")]
		[PropertyRole(PropertyRole.Default)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BlobFieldProperty Example
		{
			get
			{
				return example;
			}
		}
		/// <summary> Имя файла примера </summary>
		[FieldName("ExampleFileName")]
		[PropertyRole(PropertyRole.Default)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty ExampleFileName
		{
			get
			{
				return exampleFileName;
			}
		}
		/// <summary> Использовать свойства сформированные при запуске </summary>
		[Description("Vogbit_Viewers_UsePropertiesDescription")]
		[Caption("Vogbit_Viewers_UseProperties")]
		[FieldName("UseInitProperties")]
		[PropertyRole(PropertyRole.Default)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BoolFieldProperty UseInitProperties
		{
			get
			{
				return useInitProperties;
			}
		}

		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// Only a new item gets this default: after base initialization UseInitProperties
			// becomes false, while an existing viewer keeps whatever value it already holds.
			if (IsNewItem)
				UseInitProperties.DirectValue = false;
		}
	}
}
