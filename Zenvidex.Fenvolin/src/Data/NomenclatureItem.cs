/*
 * Defines the catalogue item record: its key, notation and comment fields plus five child lists,
 * each loaded with the item's ID under the parameter name that list expects. Before saving, it
 * refuses a record whose notation and name are both blank, unless that record already exists and
 * neither field was touched.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false), Caption("Vogbit_Nomenclature_NomenclatureItem")]
	public sealed class NomenclatureItem : NamedMultiArrangedObject, INomenclatureItem
	{
		/// <summary>
		/// Creates one holder per declared field and child list, each bound to this record; the
		/// getters below return these same instances.
		/// </summary>
		public NomenclatureItem()
			:base()
		{
			_comment = new StringFieldProperty(this);
			_serialNumbers = new BizObjectListProperty(this);
			_batches = new BizObjectListProperty(this);
			_measureConvertings = new BizObjectListProperty(this);
			_registrationCards = new BizObjectListProperty(this);
			_componentCollections = new BizObjectListProperty(this);
		}

		readonly StringFieldProperty _comment;
		readonly BizObjectListProperty _serialNumbers;
		readonly BizObjectListProperty _batches;
		readonly BizObjectListProperty _measureConvertings;
		readonly BizObjectListProperty _registrationCards;
		readonly BizObjectListProperty _componentCollections;

        [ObjectType(SystemObjectTypes.Nomenclature)]
        [Caption("Vogbit_IDSTRING"), Description("Vogbit_BaseObjectList_IdentifierDescription"), IsRequired, IsKeyProperty]
		[FieldName("ID"), PropertyRole(PropertyRole.ID)]
		public override IdFieldProperty ID { get { return base.ID; } }

		[Caption("Vogbit_Notation"), Description("Vogbit_MultiClassifiedObjects_ObjectNotationDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("Notation"), PropertyRole(PropertyRole.Notation)]
		public override StringFieldProperty Notation { get { return base.Notation; } }

		[Caption("Vogbit_Comment"), Description("Vogbit_MultiClassifiedObjects_ObjectNotationDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[FieldName("Comment")]
		public StringFieldProperty Comment { get { return _comment; } }

		/// <summary>
		/// ParamMapping passes this item's ID to the child list as its NomenclatureID parameter.
		/// The target name differs per list: ObjectID for measure conversions and OwnerID for
		/// component collections.
		/// </summary>
		[Caption("Vogbit_Nomenclature_SerialNumbers"), Description("Vogbit_Nomenclature_SerialNumbersDescription")]
		[BizObjectListType(typeof(SerialNumbers))]
		[ParamMapping("ID", "NomenclatureID")]
		public BizObjectListProperty SerialNumbers { get { return _serialNumbers; } }

		[Caption("Vogbit_Nomenclature_Parties"), Description("Vogbit_Nomenclature_PartiesDescription")]
		[BizObjectListType(typeof(NomenclatureBatches))]
		[ParamMapping("ID", "NomenclatureID")]
		public BizObjectListProperty Batches { get { return _batches; } }

		[Caption("Vogbit_Nomenclature_MeasureConvertings"), Description("Vogbit_Nomenclature_MeasureConvertingsDescription")]
		[BizObjectListType(typeof(TranslationCoefficients))]
		[ParamMapping("ID", "ObjectID")]
		public BizObjectListProperty MeasureConvertings { get { return _measureConvertings; } }

		[Caption("Vogbit_RegistrationCards_RegistrationCards"), Description("Vogbit_Nomenclature_NomenclatureRegistrationCardsDescription")]
		[BizObjectListType(typeof(RegistrationCards))]
		[ParamMapping("ID", "NomenclatureID")]
		public BizObjectListProperty RegistrationCards { get { return _registrationCards; } }

		[Caption("Vogbit_ComponentCollections_Collections"), Description("Vogbit_ComponentCollections_Collections")]
		[BizObjectListType(typeof(ComponentCollections))]
		[ParamMapping("ID", "OwnerID")]
		public BizObjectListProperty ComponentCollections { get { return _componentCollections; } }

		/// <summary>
		/// Blank means null, empty or whitespace. For example, a new record with Name "  " and no
		/// notation is rejected. An existing record already stored with both fields blank saves
		/// again if neither field changed, but is rejected once either field is modified.
		/// </summary>
		protected override void Posting()
		{
			if (string.IsNullOrWhiteSpace(Notation.AsString) && string.IsNullOrWhiteSpace(Name.AsString))
			{
				if (Application.General.IsNewObjectById(ID.AsLongInt) || Notation.Modified || Name.Modified)
					throw new InvalidBizObjectPropertiesException((string)(Translate)"Vogbit_Nomenclature_NameNotationEmptySave", this, Notation, Name);
			}
			// The base posting runs only after the check passes.
			base.Posting();
		}
	}
}
