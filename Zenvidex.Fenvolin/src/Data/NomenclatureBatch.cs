/*
 * Represents one batch row tied to a catalogue item. The constructor creates every field property
 * bound to this object, and the attributes on the public properties map them to view columns. The
 * owning list's NomenclatureID parameter drives two rules: a new row takes that id when it is
 * initialized, and while the parameter is positive the id cannot be edited. With the list's
 * default of -1 the user picks the item freely and the base edit rules apply.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	
	[Caption("Fenvolin_NomenclatureBatchs_NomenclatureBatch")]
	[ComVisible(false)]
	public sealed class NomenclatureBatch : MultiArrangedObject, INomenclatureBatch 
	{ 
		/// <summary>The list parameter a nomenclature batch's ID is passed under.</summary>
		internal new const string Name = "NomenclatureBatchID";

		public NomenclatureBatch()
		{
			// The fields are readonly and are built here rather than inline, so each one gets this
			// row as its owner.
			nomenclatureId = new NomenclatureLookupProperty(this);
			nomenclatureNotation = new StringFieldProperty(this);
			nomenclatureName = new StringFieldProperty(this);
			sortOrder = new IntFieldProperty(this);
			number = new StringFieldProperty(this);
			comment = new StringFieldProperty(this);
		}
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// Worked example: if the owner's parameter is 42, NomenclatureID is locked because the
			// row belongs to that filtered item. If it is -1 or 0, the call falls through to the
			// base rule together with every other property.
			if (prop == NomenclatureID && Owner.Params["NomenclatureID"].AsLongInt > 0)
				return false;
			return base.InternalPropAllowEdit(prop, allow);
		}
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// Only new rows are stamped, so an existing row keeps the item id read from storage.
			if (IsNewItem)
			{
				long value = Owner.Params["NomenclatureID"].AsLongInt;
				// Zero and negative values mean the list is unfiltered, so nothing is pre-filled
				// and the required id must be chosen by hand.
				if (value > 0)
					NomenclatureID.DirectValue = value;
			}
		}
		[Caption("Fenvolin_IDSTRING")]
		[IsKeyProperty]
		[IsRequired]
		[FieldName("ID")]
		[PropertyRole(PropertyRole.ID)]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[ObjectType(SystemObjectTypes.NomenclatureBatches)]
		public override IdFieldProperty ID { get { return base.ID; } }
		/// <summary>
		/// Access is limited to insert, so the item a batch belongs to is set when the row is
		/// created.
		/// </summary>
		private readonly NomenclatureLookupProperty nomenclatureId;
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[FieldName("NomenclatureId")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.Insert)]
		[Description("Fenvolin_NomenclatureBatchs_NomenclatureIdentifierDescription")]
		[ObjectType(SystemObjectTypes.Nomenclature)]
		public NomenclatureLookupProperty NomenclatureID { get { return nomenclatureId; } }
		private readonly StringFieldProperty nomenclatureNotation;
		[Caption("Fenvolin_AccountingSpecifications_NomenclatureNotation")]
		[FieldName("NomenclatureNotation")]
		[Description("Fenvolin_AccountingSpecifications_NomenclatureNotation")]
		public StringFieldProperty NomenclatureNotation { get { return nomenclatureNotation; } }
		private readonly StringFieldProperty nomenclatureName;
		[Caption("Fenvolin_AccountingSpecifications_NomenclatureName")]
		[FieldName("NomenclatureName")]
		[Description("Fenvolin_AccountingSpecifications_NomenclatureName")]
		public StringFieldProperty NomenclatureName { get { return nomenclatureName; } }
		/// <summary>
		/// SortOrder and Comment both carry the Caption role, and both are editable on insert and
		/// on edit.
		/// </summary>
		private readonly IntFieldProperty sortOrder;
		[Caption("Fenvolin_SortOrder")]
		[FieldName("SortOrder")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_NomenclatureBatchs_SortOrderDescription")]
		[PropertyRole(PropertyRole.Caption)]
		public IntFieldProperty SortOrder { get { return sortOrder; } }
		/// <summary>
		/// Number is required and has the Notation role.
		/// </summary>
		private readonly StringFieldProperty number;
		[Caption("Fenvolin_Number")]
		[FieldName("Number")]
		[IsRequired]
		[PropertyRole(PropertyRole.Notation)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_NomenclatureBatchs_NumberDescription")]
		public StringFieldProperty Number { get { return number; } }
		private readonly StringFieldProperty comment;
		[Caption("Fenvolin_Comment")]
		[FieldName("Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_NomenclatureBatchs_CommentDescription")]
		[PropertyRole(PropertyRole.Caption)]
		public StringFieldProperty Comment { get { return comment; } }
	}
}
