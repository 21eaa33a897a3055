/*
 * Supplies the common fields of an inventory object that is tied to a component collection. These
 * are the link type with its notation, name and unique ID, plus the collection ID and a comment.
 * The constructor creates each field property once with this object as its owner, and the getters
 * always return those same instances. The attributes on each getter name the column, the caption
 * and when the value may be set.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;

	/// <summary>
	/// Базовый класс объекта, связанного с коллекцией компонентов.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class InventoryObjectLinkedToComponentCollectionBase : BaseObject {

		/// <summary>
		/// Конструктор класса
		/// </summary>
		protected InventoryObjectLinkedToComponentCollectionBase() : base() {
			// Every field property is created in the constructor, so each getter returns a
			// non-null instance from the moment the object exists.
			_LinkTypeID = new LinkTypeLookupProperty(this);
			_LinkTypeNotation = new StringFieldProperty(this);
			_LinkTypeComment = new StringFieldProperty(this);
			_LinkTypeUID = new StringFieldProperty(this);
			_CollectionID = new IdFieldProperty(this);
			_CollectionComment = new StringFieldProperty(this);
		}

		/// <summary>
		/// Идентификатор документа
		/// </summary>
		[IsRequired]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[FieldName("ID")]
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_BaseObjectList_IdentifierDescription")]
		[ObjectType(SystemObjectTypes.CalculatedDocuments)]
		public override IdFieldProperty ID {
			// Only restates the base ID with its attributes; the value comes from the base
			// property.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return base.ID;
			}
		}

		/// <summary>
		/// Идентификатор типа связи
		/// </summary>
		[FieldName("LinkTypeID")]
		[Caption("Vogbit_ComponentCollections_LinkTypeID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
		[IsRequired]
		public LinkTypeLookupProperty LinkTypeID {
			// Required and settable both on insert and on edit, so the link type of an existing
			// link can be changed.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _LinkTypeID;
			}
		}

		/// <summary>
		/// Обозначение типа связи
		/// </summary>
		[FieldName("LinkTypeNotation")]
		[Caption("Vogbit_ComponentCollections_LinkType")]
		[Description("Vogbit_Components_LinkTypeNotationDescription")]
		public StringFieldProperty LinkTypeNotation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _LinkTypeNotation;
			}
		}

		/// <summary>
		/// Наименование типа связи
		/// </summary>
		[Caption("Vogbit_ComponentCollections_LinkTypeName")]
		[FieldName("LinkTypeComment")]
		[Description("Vogbit_Components_LinkTypeNameDescription")]
		public StringFieldProperty LinkTypeComment {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _LinkTypeComment;
			}
		}

		/// <summary>
		/// Уникальный идентификатор типа связи
		/// </summary>
		[Description("Vogbit_GUID")]
		[FieldName("LinkTypeUID")]
		[Caption("Vogbit_GUID")]
		public StringFieldProperty LinkTypeUID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _LinkTypeUID;
			}
		}

		/// <summary>
		/// Идентификатор коллекции компонентов
		/// </summary>
		[BindParam("@CollectionID")]
		[ObjectType(SystemObjectTypes.ComponentCollections)]
		[Caption("Vogbit_Components_CollectionId")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Description("Vogbit_Components_CollectionIdDescription")]
		[FieldName("CollectionID")]
		[IsRequired]
		public IdFieldProperty CollectionID {
			// Access is Insert only, so the collection is chosen when the link is created and is
			// not among the fields open to editing afterwards; BindParam passes the value to
			// statements as @CollectionID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _CollectionID;
			}
		}

		/// <summary>
		/// Комментарий
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Vogbit_Comment")]
		[FieldName("CollectionComment")]
		[Description("Vogbit_Components_CommentDescription")]
		public StringFieldProperty CollectionComment {
			// Unlike CollectionID, the comment stays editable after insert.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _CollectionComment;
			}
		}
		/// <summary>
		/// Readonly backing fields, assigned once in the constructor and handed out by the getters
		/// above.
		/// </summary>
		private readonly LinkTypeLookupProperty _LinkTypeID;
		private readonly StringFieldProperty _LinkTypeNotation;
		private readonly StringFieldProperty _LinkTypeComment;
		private readonly StringFieldProperty _LinkTypeUID;
		private readonly IdFieldProperty _CollectionID;
		private readonly StringFieldProperty _CollectionComment;
	}
}
