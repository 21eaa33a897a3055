/*
 * Represents one serial-number row tied to a catalogue item, with the same fields and rules as a
 * batch row. The constructor binds each field property to this object. When the owning list's
 * NomenclatureID parameter is positive, a new row is stamped with that id during initialization
 * and the id becomes read-only. Otherwise the base edit rules apply and the user chooses the item.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	
	[Caption("Fenvolin_SerialNumbers_NomenclatureSerialNumber")]
	[ComVisible(false)]
	public sealed class SerialNumber : MultiArrangedObject, ISerialNumber 
	{ 
		/// <summary>The list parameter a serial number's ID is passed under.</summary>
		internal new const string Name = "SerialNumberID";

		public SerialNumber()
		{
			// Each field gets this row as its owner, which is why they are created here and not in
			// their declarations.
			nomenclatureId = new NomenclatureLookupProperty(this);
			nomenclatureNotation = new StringFieldProperty(this);
			nomenclatureName = new StringFieldProperty(this);
			sortOrder = new IntFieldProperty(this);
			number = new StringFieldProperty(this);
			comment = new StringFieldProperty(this);
		}
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// Worked example: with the owner's parameter at 7, NomenclatureID cannot be edited. At
			// the default of -1 the decision goes to the base class.
			if (prop == NomenclatureID && Owner.Params["NomenclatureID"].AsLongInt > 0)
				return false;
			return base.InternalPropAllowEdit(prop, allow);
		}
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// Existing rows are left as they are, so their stored item id is never overwritten
			// here.
			if (IsNewItem)
			{
				long value = Owner.Params["NomenclatureID"].AsLongInt;
				// A non-positive value means there is no owning item, so the required id stays
				// empty for the user to fill in.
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
		[ObjectType(SystemObjectTypes.SerialNumbers)]
		public override IdFieldProperty ID { get { return base.ID; } }
		/// <summary>
		/// Access is limited to insert, and the column name here is written NomenclatureID.
		/// </summary>
		private readonly NomenclatureLookupProperty nomenclatureId;
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[FieldName("NomenclatureID")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.Insert)]
		[Description("Fenvolin_SerialNumbers_NomenclatureIdentifierDescription")]
		[ObjectType(SystemObjectTypes.Nomenclature)]
		public NomenclatureLookupProperty NomenclatureID { get { return nomenclatureId; } }
		private readonly StringFieldProperty nomenclatureNotation;
		[Caption("Fenvolin_AccountingSpecifications_NomenclatureNotation")]
		[FieldName("NomenclatureNotation")]
		[Description("Fenvolin_AccountingSpecifications_NomenclatureName")]
		public StringFieldProperty NomenclatureNotation { get { return nomenclatureNotation; } }
		private readonly StringFieldProperty nomenclatureName;
		[Caption("Fenvolin_AccountingSpecifications_NomenclatureName")]
		[FieldName("NomenclatureName")]
		[Description("Fenvolin_AccountingSpecifications_NomenclatureName")]
		public StringFieldProperty NomenclatureName { get { return nomenclatureName; } }
		/// <summary>
		/// SortOrder and Comment both have the Caption role, and Number has the Notation role.
		/// </summary>
		private readonly IntFieldProperty sortOrder;
		[Caption("Fenvolin_SortOrder")]
		[FieldName("SortOrder")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_SerialNumbers_SortOrderDescription")]
		[PropertyRole(PropertyRole.Caption)]
		public IntFieldProperty SortOrder { get { return sortOrder; } }
		private readonly StringFieldProperty number;
		[Caption("Fenvolin_Number")]
		[FieldName("Number")]
		[IsRequired]
		[PropertyRole(PropertyRole.Notation)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_SerialNumbers_NumberDescription")]
		public StringFieldProperty Number { get { return number; } }
		private readonly StringFieldProperty comment;
		[Caption("Fenvolin_Comment")]
		[FieldName("Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_SerialNumbers_CommentDescription")]
		[PropertyRole(PropertyRole.Caption)]
		public StringFieldProperty Comment { get { return comment; } }
	}
}
