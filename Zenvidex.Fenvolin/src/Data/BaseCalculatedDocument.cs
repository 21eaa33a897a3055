/*
 * Represents one link between an object and a calculated document within BaseCalculatedDocuments.
 * A new link takes its ObjectID from the owning list's ObjectID parameter. Choosing ClDocID copies
 * the calculated document's number, status, type, date, sums and counterparty into this item.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;

	[Caption("Vogbit_BaseCalculatedDocuments_BasedCalculatedDocument")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class BaseCalculatedDocument : LinkedCalculatedDocumentBase, IBaseCalculatedDocument {

		/// <summary>
		/// Конструктор класса
		/// </summary>
		public BaseCalculatedDocument() : base() {
		}

		/// <summary>
		/// Внутренняя инициализация
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void InitializeInternal() {

			// Base initialization runs first; only a new item gets ObjectID set, so an existing
			// link keeps the value it was loaded with.
			base.InitializeInternal();

			//если объект новый
			if(IsNewItem) {

				//идентификатор объекта который связывается
				ObjectID.DirectValue = Owner.Params["ObjectID"].AsLongInt;


			}
		}


		/// <summary>
		/// Идентификатор документа
		/// </summary>
		[IsKeyProperty]
		[Description("Vogbit_BaseObjectList_IdentifierDescription")]
		[IsRequired]
		[PropertyRole(PropertyRole.ID)]
		[Caption("Vogbit_IDSTRING")]
		[ObjectType(SystemObjectTypes.LinkedStockDocuments)]
		[FieldName("ID")]
		public override IdFieldProperty ID {
			// Only restates the base ID with its attributes; the value comes from the base
			// property.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return base.ID;
			}
		}

		/// <summary>
		/// Идентификатор документа
		/// </summary>
		[Caption("Vogbit_LangId_MasterCalculatedDocumentIdentifier")]
		[Description("Vogbit_LangId_MasterCalculatedDocumentIdentifier")]
		[IsKeyProperty]
		[IsRequired]
		[FieldMapping("StatusUID", "StatusUID")]
		[FieldMapping("Number", "Number")]
		[BizObjectListType(typeof(CalculatedDocuments))]
		[RefreshSQL("select * from Views.ClDocs where ID = @ID")]
		[FieldName("ClDocID")]
		[FieldMapping("StatusName", "StatusName")]
		[FieldMapping("DocTypeID", "DocTypeID")]
		[FieldMapping("IsAccepted", "IsAccepted")]
		[FieldMapping("CounteragentType", "CounteragentType")]
		[FieldMapping("DocTypeName", "DocTypeName")]
		[FieldMapping("Date", "Date")]
		[FieldMapping("Comment", "Comment")]
		[FieldMapping("ClDocID", "ID")]
		[FieldMapping("OwnerID", "ID")]
		[FieldMapping("ResidenceType", "ResidenceType")]
		[DisplayProperty("Number")]
		[FieldMapping("StatusID", "StatusID")]
		[FieldMapping("StatusNotation", "StatusNotation")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldMapping("CounteragentID", "CounteragentID")]
		[FieldMapping("ResidenceID", "ResidenceID")]
		[FieldMapping("AccSum", "AccSum")]
		[FieldMapping("Sum", "Sum")]
		[ObjectType(SystemObjectTypes.CalculatedDocuments)]
		public override LookupFieldProperty ClDocID {
			// The attributes make this a required key lookup into CalculatedDocuments, settable on
			// insert and edit and shown by Number; RefreshSQL reads the chosen row from
			// Views.ClDocs by ID, and each FieldMapping copies one of its columns into this item,
			// with both ClDocID and OwnerID receiving the document's ID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return base.ClDocID;
			}
		}
	}
}
