/*
 * Holds one typed parameter row in an object's parameter tree, with its place in the tree, its
 * value and its optional minimum and maximum. Every value is a property object bound to this item,
 * and the base classes use the attributes on each property to map it to columns. When the
 * parameter of a new row is chosen, the change handler fills a starting value that suits the row's
 * type code. Moving a row runs a stored procedure and then reloads the row. Dropdown choices come
 * from the parameter's item list, which is read again after the parameter changes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	///	Parametr ifc struktury<br />
	///		Obsahuje data parametru, ktere jsou pouzivany ve strome struktury.
	/// </summary>
	[Caption("Vogbit_ObjectParameters_Parameter")]
	[ComVisible(false)]
	public sealed class ObjectParameter : TreeObject, IObjectParameter, ISupportOrdering
	{
		/// <summary>
		/// Each field is created once in the constructor and bound to this item, and the matching
		/// public property returns it, so callers always share the same instance.
		/// </summary>
		private readonly IdentityFieldProperty _metaObjectID;
		private readonly IdFieldProperty _ownerID;
		private readonly IdFieldProperty _parentID;
		private readonly IntFieldProperty _sortOrder;
		private readonly IntFieldProperty _level;
		private readonly ParameterLookupProperty _parameterID;
		private readonly StringFieldProperty _parameterName;
		private readonly StringFieldProperty _parameterNotation;
		private readonly StringFieldProperty _parameterUID;
		private readonly StringFieldProperty _paramType;
		private readonly StringFieldProperty _paramTypeName;
		private readonly ParamFieldProperty _parameterValue;
		private readonly ParamFieldProperty _minParameterValue;
		private readonly ParamFieldProperty _maxParameterValue;
		private readonly StringFieldProperty _fullPath;
		private readonly StringFieldProperty _comment;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ObjectParameter()
		{
			// Every property object gets this item as its owner so it can read state such as
			// IsNewItem.
			_metaObjectID = new IdentityFieldProperty(this);
			_ownerID = new IdFieldProperty(this);
			_parentID = new IdFieldProperty(this);
			_sortOrder = new IntFieldProperty(this);
			_level = new IntFieldProperty(this);
			_fullPath = new StringFieldProperty(this);
			
			_parameterID = new ParameterLookupProperty(this);
			// This subscription is what triggers the default value for new rows; without it a new
			// row's ParameterValue stays unset after a parameter is chosen.
			_parameterID.EventHandler += ParameterId_PropertyEventHandler;
			_parameterNotation = new StringFieldProperty(this);
			_parameterUID = new StringFieldProperty(this);
			_parameterName = new StringFieldProperty(this);
			_paramType = new StringFieldProperty(this);
			_paramTypeName = new StringFieldProperty(this);
			_parameterValue = new ParamFieldProperty(this);
			_minParameterValue = new ParamFieldProperty(this);
			_maxParameterValue = new ParamFieldProperty(this);
			
			_comment = new StringFieldProperty(this);
		}

		/// <summary>
		/// ID meta objektu
		/// </summary>
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_ObjectParameters_IdentifierDescription")]
		[FieldName("ID")]
		[IsRequired]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.ObjectParameters)]
		[Generator("object_gen")]
		public IdentityFieldProperty ID
		{ get { return _metaObjectID; } }

		/// <summary>
		/// ObjektID
		/// </summary>
		[Caption("Vogbit_OwnerID")]
		[Description("Vogbit_ObjectParameters_ObjectIdentifierDescription")]
		[FieldName("OwnerID")]
		[BindParam("@OwnerID")]
		[IsRequired]
		[ObjectType(SystemObjectTypes.Objects)]
		public IdFieldProperty OwnerID
		{ get { return _ownerID; } }

		/// <summary>
		/// ID rodice
		/// </summary>
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Vogbit_ParentID")]
		[Description("Vogbit_ObjectParameters_ParentIdentifierDescription")]
		[FieldName("ParentId")]
		[IsRequired]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[PropertyRole(PropertyRole.ParentID)]
		public IdFieldProperty ParentID
		{ get { return _parentID; } }

		/// <summary>
		/// SortOrder
		/// </summary>
		[Caption("Vogbit_SortOrder")]
		[Description("Vogbit_ObjectParameters_SortOrderDescription")]
		[FieldName("SortOrder")]
		[PropertyRole(PropertyRole.OrderNumber)]
		public IntFieldProperty SortOrder
		{ get { return _sortOrder; } }

		/// <summary>
		/// Level
		/// </summary>
		[Caption("Vogbit_Level")]
		[Description("Vogbit_ObjectParameters_LevelDescription")]
		[FieldName("Level")]
		[PropertyRole(PropertyRole.HierarchyLevel)]
		public IntFieldProperty Level
		{ get { return _level; } }
		
		/// <summary>
		/// ID parametru
		/// </summary>
		[Caption("Vogbit_ObjectParameters_ParameterIdentifier")]
		[Description("Vogbit_ObjectParameters_ParameterIdentifierDescription")]
		[FieldName("ParameterID")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.Insert)]
		[ObjectType(SystemObjectTypes.Parameters)]
		[QuickMode(QuickModeType.Never)]
		public ParameterLookupProperty ParameterID
		{ get { return _parameterID; } }
		/// <summary>
		/// Handles two kinds of event from the ParameterID lookup: opening its selection list, and
		/// a change of value on a new row.
		/// </summary>
		void ParameterId_PropertyEventHandler(object sender, PropertyEventArgs e)
		{
			// Before the lookup opens its list, the list's "ID" param is set to the current
			// parameter id.
			if (sender == ParameterID && e.EventType == PropertyEventType.OpeningBizObjectList)
			{
				e.BizObjectList.Params["ID"].AsLongInt = ParameterID.AsLongInt;
			}

			// A new parameter means a new item list, so the cached dropdown strings are dropped.
			if (sender == ParameterID && e.EventType == PropertyEventType.Changed)
				_cbItems = null;

			// Only a Changed event on a new item gets past this check, so existing rows keep the
			// value they have stored.
			if (!IsNewItem || sender != ParameterID || e.EventType != PropertyEventType.Changed)
				return;
			{
				// The switch reads ParamType as it stands after the change; any code not listed
				// throws NotSupportedException.
				switch (ParamType.AsString)
				{
					case "M": 
					// "M" and "S" both get the translated text for the "Vogbit_EmptyString" key.
					case "S": { ParameterValue.DirectValue = TranslateHelper.GetValue("Vogbit_EmptyString"); break; }
					// The cast boxes an int, so "N" starts as integer zero.
					case "N": { ParameterValue.DirectValue = 0; break; }
					// Boxed as double, so "F" starts as floating-point zero, not integer zero.
					case "F": { ParameterValue.DirectValue = (double)0; break; }
					// "T" and "D" both start at the current local date and time.
					case "T": { ParameterValue.DirectValue = DateTime.Now; break; }
					case "D": { ParameterValue.DirectValue = DateTime.Now; break; }
					// "B" starts as false.
					case "B": { ParameterValue.DirectValue = false; break; }
					// These four codes take their value from the parameter's predefined item list,
					// not from a fixed default.
					case "DT":
					case "IT":
					case "FT":
					case "SS":
						{
							// nalezeni prvniho existujiciho value v TrfParameterItems.
							ParameterItems items = Application.General.ParameterItems(ParameterID.AsLongInt);
							// With no items there is no value to choose, so the exception stops
							// the change and ParameterValue keeps its old content.
							if (items.Count == 0)
								throw new ParametersListEmptyException(this, TranslateHelper.GetValue("Vogbit_ParameterErr_NoParameterValueExisted"));

							// The first item in the order the collection returns becomes the
							// value; for example, with items "A" and "B", the value is A's
							// ItemValue.
							ParameterValue.DirectValue = items[0].ItemValue.Value;
							break;
						}
					default: throw new NotSupportedException();
				}
			}
		}

		/// <summary>
		/// Parameter notation
		/// </summary>
		[Caption("Vogbit_Notation")]
		[Description("Vogbit_ObjectParameters_ParameterNotationDescription")]
		[FieldName("ParameterNotation")]
		public StringFieldProperty ParameterNotation
		{ get { return _parameterNotation; } }

		/// <summary>
		/// Parameter UID
		/// </summary>
		[Caption("Vogbit_ObjectParameters_UniqueIdentifier")]
		[Description("Vogbit_ObjectParameters_UniqueIdentifierDescription")]
		[FieldName("ParameterUID")]
		public StringFieldProperty ParameterUID
		{ get { return _parameterUID; } }

		/// <summary>
		/// Parameter Name
		/// </summary>
		[Caption("Vogbit_Name")]
		[Description("Vogbit_ObjectParameters_ParameterNameDescription")]
		[FieldName("ParameterName")]
		public StringFieldProperty ParameterName
		{ get { return _parameterName; } }

		/// <summary>
		/// Parameter Type
		/// </summary>
		[Caption("Vogbit_ObjectParameters_ParamType")]
		[Description("Vogbit_ObjectParameters_ParameterTypeDescription")]
		[FieldName("ParamType")]
		public StringFieldProperty ParamType
		{ get { return _paramType; } }
		/// <summary>
		/// Explicit interface member that exposes the same ParamType instance through
		/// IObjectParameter as a plain IProperty.
		/// </summary>
		IProperty IObjectParameter.ParamType { get { return ParamType; } }

		/// <summary>
		/// Parameter TypeName
		/// </summary>
		[Caption("Vogbit_ObjectParameters_TypeName")]
		[Description("Vogbit_ObjectParameters_ParameterTypeNameDescription")]
		[FieldName("ParameterTypeName")]
		public StringFieldProperty ParameterTypeName
		{ get { return _paramTypeName; } }

		/// <summary>
		/// Parameter value
		/// </summary>
		[Caption("Vogbit_ObjectParameters_Value")]
		[Description("Vogbit_ObjectParameters_ParameterValueDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		[ParamTypeFieldName("ParamType")]
		[StringFieldName("StringValue")]
		[IntFieldName("IntValue")]
		[FloatFieldName("FloatValue")]
		[DateTimeFieldName("DateValue")]
		[BoolFieldName("BoolValue")]
		[FieldName("StringValue")]
		public ParamFieldProperty ParameterValue
		{ get { return _parameterValue; } }

		/// <summary>
		/// Parameter minimalni hodnota
		/// </summary>
		[Caption("Vogbit_LangId_MinimumValue")]
		[Description("Vogbit_ObjectParameters_MinimumParameterValue")]
		[FieldName("MinParameterValue")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ParamTypeFieldName("ParamType")]
		[StringFieldName("MinStringValue")]
		[IntFieldName("MinIntValue")]
		[FloatFieldName("MinFloatValue")]
		[DateTimeFieldName("MinDateValue")]
		[BoolFieldName("MinBoolValue")]
		public ParamFieldProperty MinParameterValue
		{ get { return _minParameterValue; } }

		/// <summary>
		/// Parameter maximalni hodnota
		/// </summary>
		[Caption("Vogbit_ObjectParameters_MaximumValue")]
		[Description("Vogbit_ObjectParameters_MaximumParameterValue")]
		[FieldName("MaxParameterValue")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ParamTypeFieldName("ParamType")]
		[StringFieldName("MaxStringValue")]
		[IntFieldName("MaxIntValue")]
		[FloatFieldName("MaxFloatValue")]
		[DateTimeFieldName("MaxDateValue")]
		[BoolFieldName("MaxBoolValue")]
		public ParamFieldProperty MaxParameterValue
		{ get { return _maxParameterValue; } }

		/// <summary>
		/// Pomocna smazaci cesta
		/// </summary>
		[Caption("Vogbit_FullPath")]
		[FieldName("FullPath")]
		[Description("Vogbit_FullPath")]
		public StringFieldProperty FullPath
		{ get { return _fullPath; } }

		/// <summary>
		/// Komentar k parametru
		/// </summary>
		[Caption("Vogbit_Comment")]
		[Description("Vogbit_Comment")]
		[FieldName("Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Comment
		{ get { return _comment; } }
				
		/// <summary>
		/// Presune prvek o jednu pozici na zadany smer
		/// </summary>
		/// <param name="direction"></param>
		public void Move(MoveDirection direction)
		{
			// A disallowed move throws rather than doing nothing, so callers should check
			// AllowMove first.
			if (!AllowMove(direction))
				throw new NotSupportedException();

			// The procedure gets the row id and the enum member name of the direction as text.
			Application.ProcExec("procObjectParametersMove", true,
				"@MetaObjectParameterID", ID.AsLongInt, "@Move", direction.ToString());

			// The move changes order data in the database, so the row is reloaded to pick up its
			// new SortOrder.
			Refresh();
		}

		/// <summary>
		/// vraci jestli lze presunout heslo na zadany smer
		/// </summary>
		/// <param name="direction"></param>
		/// <returns></returns>
		public bool AllowMove(MoveDirection direction)
		{
			// The direction is not checked here: any row that is saved and editable may move
			// either way.
			if (IsNewItem || !AllowEdit)
				return false;

			return true;
		}


		/// <summary>
		/// Cached dropdown strings, built on the first request and kept until the parameter
		/// changes.
		/// </summary>
		private ArrayList _cbItems;
		/// <summary>
		/// Plneni comboboxu v datagridu
		/// </summary>
		/// <param name="prop"></param>
		/// <param name="items"></param>
		/// <returns></returns>
		protected internal override ArrayList InternalGetValueList(Property prop, ArrayList items)
		{
			//Plneni ComboBoxu daty z constrains
			if (_cbItems == null)
			{
				// The cache is assigned before it is filled, so even an empty result is kept and
				// the items are not read again until the parameter changes.
				_cbItems = new ArrayList();
				// Reads the item list of the parameter selected when the cache is first built.
				ParameterItems coll = Application.General.ParameterItems(ParameterID.AsLongInt);
				if (coll.Count > 0)
				{
					foreach (ParameterItem item in coll)
					{
						// Only the string form of each item's value is offered in the dropdown.
						_cbItems.Add(item.ItemValue.AsString);
					}
				}
			}

			// When the parameter has no items, the base class supplies the list instead.
			if (_cbItems.Count > 0)
			{
				return _cbItems;
			}
			else
				return base.InternalGetValueList(prop, items);
		}

		/// <summary>
		/// vraci jestli lze editovat property
		/// </summary>
		/// <param name="prop"></param>
		/// <param name="allow"></param>
		/// <returns></returns>
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// Applies only to the minimum and maximum values; every other property goes straight
			// to the base rule.
			if (prop == MinParameterValue || prop == MaxParameterValue)
			{
				// A "BM" row never allows editing of its bounds, whatever the base class would
				// decide.
				if (ParamType.AsString == "BM")
					return false;
			}

			return base.InternalPropAllowEdit(prop, allow);
		}

	}
}
