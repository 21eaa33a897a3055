/*
 * Holds the metadata for one business-object property and fills it either from custom attributes
 * or, for dynamic definitions, through setters. Filling always starts with PreprocessAttributes,
 * which resets every field to its attribute default. Type-level and member-level attributes then
 * pass through ProcessAttribute, so an attribute processed later overwrites an earlier one. Public
 * setters are gated in a fixed order: a static definition rejects every change with
 * NotSupportedException, and only after that is the owner list asked whether dynamic edits are
 * allowed. The internal interface setters skip both checks. PropertyType maps to a CLR type
 * through a shared table, and subclasses override GetSearchConditionString to turn values into
 * query filters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;


namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Abstract property definition class.
	/// </summary>
	[ComVisible(false)]
	public abstract class PropertyDef: MarshalByRefObject, IPropertyDef, IObjectListItem, IPropertyDefInternal, IValueListProperty
	{
		#region IPropertyDefInternal Members

		/// <summary>
		/// These IPropertyDefInternal setters write the fields directly, with neither the dynamic
		/// check nor the owner check that the public setters run, so they also work on static
		/// definitions.
		/// </summary>
		string IPropertyDefInternal.Caption
		{
			set { _caption = value; }   
		}

		string IPropertyDefInternal.Name
		{
			set { _name = value; }   
		}

		PropertyType IPropertyDefInternal.PropType
		{
			set { _propType = value; }   
		}

		#endregion

		/// <summary>
		/// The owner and the dynamic flag are fixed for the definition's lifetime, and every public
		/// setter consults both of them.
		/// </summary>
		protected internal PropertyDef(PropertyDefList owner, bool isDynamic)
		{
			_owner = owner;
			_isDynamic = isDynamic;
		}

		/// <summary>
		/// A static definition always counts as system. A dynamic one counts as system only when
		/// the flag was set, so setting the flag has no visible effect on a static definition.
		/// </summary>
		internal bool IsSystem 
		{
			get{ return !_isDynamic || _isSystem;}
			set{ _isSystem = value;}
		}

		/// <summary>
		/// Within this class only the SourceParameterUID setter calls this guard, so a dynamic
		/// definition marked as system can still change its other settings.
		/// </summary>
		internal void CheckSystem()
		{
			if (IsSystem)
				throw new NotSupportedException(string.Format(Translator.ReadOnlyForSystem, this.Name));
		}

		/// <summary>
		/// Every public setter calls this first, so a static definition fails before
		/// CheckDynamicPropertyOperationsAllowed on the owner is ever reached.
		/// </summary>
		internal void CheckDynamic()
		{
			if (IsDynamic == false)
				throw new NotSupportedException(Translator.NotSupportedForStatic);
		}

		#region Private Members

		private readonly PropertyDefList _owner;
		private string _name;
		private string _caption;
		private string _description;
		private PropertyAccess _access;
		private bool _required;
		private object _defaultValue;
		private PropertyType _propType;
		private bool _isKey;
		private readonly bool _isDynamic;
		private PropertyRole _fieldType;
		private string _mask;
		private Type _propClass;
		private string _imageIndex;
		private long _maxLength;
		private KeyValueList _params;
		private bool _allowFiltering;
		private string _formatString;
		private IFormatProvider _formatProvider;
		private string _sourcePropertyName;
		private string _sourceParameterUid;
		private bool _isSystem;

		/// <summary>
		/// Maps each PropertyType to the CLR type of its values. Several kinds share one type:
		/// Currency and Float both give double, and Date, Time and DateTime all give DateTime. The
		/// table is shared by all instances and read through DataType.
		/// </summary>
		private static IDictionary<PropertyType, Type> _dataTypes = new Dictionary<PropertyType, Type>
			{
				{PropertyType.Variant, typeof (Object)},
				{PropertyType.Text, typeof (String)},
				{PropertyType.SmallInt, typeof (short)},
				{PropertyType.Integer, typeof (int)},
				{PropertyType.LongInt, typeof (long)},
				{PropertyType.Float, typeof (double)},
				{PropertyType.Decimal, typeof (decimal)},
				{PropertyType.Currency, typeof (Double)},
				{PropertyType.Boolean, typeof (bool)},
				{PropertyType.DateTime, typeof (DateTime)},
				{PropertyType.Date, typeof (DateTime)},
				{PropertyType.Time, typeof (DateTime)},
				{PropertyType.TimeSpan, typeof (TimeSpan)},
				{PropertyType.GUID, typeof (Guid)},
				{PropertyType.Binary, typeof (Byte[])},
				{PropertyType.Identifier, typeof (long)},
				{PropertyType.List, typeof (Object)},
				{PropertyType.ObjectList, typeof (Object)},
				{PropertyType.Image, typeof (System.Drawing.Image)},
				{PropertyType.Shortcut, typeof (int)}
			};

		#endregion

		#region Public Properties


		/// <summary>
		/// Property name.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}


		/// <summary>
		/// Renames a dynamic definition. HashCode follows the new name automatically because it is
		/// derived from the name on every read.
		/// </summary>
		internal void SetName(string name)
		{
			this.CheckDynamic();
			this.Owner.CheckDynamicPropertyOperationsAllowed();

			_name = name;
		}

		/// <summary>
		/// Holds the type that CreateDynamicProperty instantiates. Even reading it throws on a
		/// static definition, so ProcessAttributes() and CreateDynamicProperty work only on dynamic
		/// definitions.
		/// </summary>
		internal Type PropertyClass
		{
			get
			{
				CheckDynamic();
				return _propClass;
			}
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				_propClass = value;
			}
		}


		/// <summary>
		/// Name of the property that holds the image index.
		/// </summary>
		public string ImageIndexProperty
		{
			get
			{
				return _imageIndex;
			}
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				if (_imageIndex != value)
				{
					_imageIndex = value;
				}
			}
		}

		/// <summary>
		/// Captions, or labels, are short (often single-word) descriptions of properties or 
		/// values in an application. They are used when displaying property values in 
		/// BizObject collection controls or in object editors, as well as attached 
		/// labels. In general, captions are nouns.
		/// </summary>
		public string Caption
		{
			get
			{ 
				return _caption; 
			}
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				if (_caption != value)
				{
					_caption = value;
				}
			}
		}
		
		/// <summary>
		/// Extended information about the property. This information might be shown in 
		/// hints, help, or other user information.
		/// </summary>

		public string Description
		{
			get { return _description; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				if (_description != value)
				{
					_description = value;
				}
			}
		}
		
		/// <summary>
		/// Determines the underlying data types of properties, how they should be displayed
		/// and edited, and how they should be validated.
		/// </summary>
		public PropertyType PropertyType
		{
			get { return _propType; }
		}

		internal void SetPropType(PropertyType propType)
		{
			this.CheckDynamic();
			this.Owner.CheckDynamicPropertyOperationsAllowed();

			_propType = propType;
		}

		/// <summary>
		/// Determines if the property value can be modified.
		/// </summary>
		public PropertyAccess PropAccess
		{
			get { return _access; }

			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				if (_access != value)
				{
					_access = value;
				}
			}
		}


		/// <summary>
		/// Determines if the property value must be saved before saving the object.
		/// </summary>
		public bool IsRequired
		{
			get { return _required; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				if (_required != value)
				{
					_required = value;
				}
			}
		}
		
		/// <summary>
		/// Determines if the property is part of the object key. Multiple properties 
		/// may be part of the key.
		/// </summary>
		public bool IsKeyProperty
		{
			get { return _isKey; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				if (_isKey != value)
				{
					_isKey = value;
				}
			}
		}

		/// <summary>
		/// Lower-case property name used as lookup key.
		/// </summary>
		public string HashCode
		{
			// Computed on every read by lowercasing with the current culture, so "CustomerName"
			// gives "customername". Name must already be set, because calling ToLower on a null
			// name throws NullReferenceException.
			get { return _name.ToLower(); }
		}

		/// <summary>
		/// Looks the current PropertyType up in _dataTypes; for example, Identifier gives long. A
		/// PropertyType with no entry does not return null but throws InvalidPropertyDefException
		/// carrying the type's name.
		/// </summary>
		internal Type DataType
		{
			get
			{
				Type dataType;
				if (_dataTypes.TryGetValue(_propType, out dataType))
					return dataType;
				throw new InvalidPropertyDefException(this, _propType.ToString());
			}
		}


		/// <summary>
		/// Determines whether a property is persistent or a permanent part of a business object.
		/// </summary>
		public PropertyRole PropertyRole
		{
			get { return _fieldType; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				_fieldType = value;
			}
		}

		/// <summary>
		/// Determines that a property value is a calculated value based on other property values.
		/// </summary>
		public virtual bool Calculated => false;

		/// <summary>
		/// Contains the default value for this property or empty if no default value is required.
		/// </summary>
		public object DefaultValue
		{
			get { return _defaultValue; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				_defaultValue = value;
			}
		}
		/// <summary>
		/// Determines which keys can be entered in an editing control for displaying this property..
		/// </summary>
		public virtual string Mask => _mask;

		/// <summary>
		/// Maximum length of property value. For string to indicated field size.
		/// </summary>
		public virtual long MaxLength => _maxLength;

		/// <summary>
		/// Property additional parameters.
		/// </summary>
		public KeyValueList Params
		{
			// The list is created on first read, so Params never returns null and definitions that
			// never use parameters allocate nothing.
			get { return _params ?? (_params = new KeyValueList()); }
		}

		/// <summary>
		/// Index in the owner list.
		/// </summary>
		public int Index => _owner.IndexOf(this);

		/// <summary>
		/// Determines if the property def is created dynamically.
		/// </summary>
		public bool IsDynamic => _isDynamic;

		/// <summary>
		/// This object's owner list.
		/// </summary>
		public PropertyDefList Owner => this._owner;

		#endregion


		#region Internal members
		/// <summary>
		/// Resets all fields, then applies attributes from this definition's own type (passed as
		/// class attributes), then those on PropertyClass. Because each attribute overwrites its
		/// field, a PropertyClass attribute beats the same attribute on the definition type.
		/// Inherited attributes are included.
		/// </summary>
		internal virtual void ProcessAttributes()
		{
			this.PreprocessAttributes();

			object[] attrs = this.GetType().GetCustomAttributes(typeof(CustomAttribute), true);
			ProcessAttributesArray(attrs, true);

			attrs = this.PropertyClass.GetCustomAttributes(typeof(CustomAttribute), true);
			this.ProcessAttributesArray(attrs, false);
		}

		/// <summary>
		/// A null array is ignored. Every element is cast to CustomAttribute, so the array must
		/// come from GetCustomAttributes filtered by that type.
		/// </summary>
		internal void ProcessAttributesArray(object[] attrs, bool classAttribute)
		{
			if (attrs != null)
			{
				for (int i = 0; i < attrs.Length; i ++)
				{
					this.ProcessAttribute((CustomAttribute)attrs[i], classAttribute);
				}
			}
		}

		/// <summary>
		/// Takes the name from the PropertyInfo and then resets the fields, so the name survives
		/// the reset. Attributes on the property's type are applied before those on the property
		/// itself, so the member wins. For example, a type Caption of "Amount" is replaced by a
		/// property Caption of "Total".
		/// </summary>
		internal void ProcessAttributes(PropertyInfo propInfo)
		{
			_name = propInfo.Name;

			this.PreprocessAttributes();

			// Обрабатываем атрибуты класса-свойства
			object[] attrs = propInfo.PropertyType.GetCustomAttributes(typeof(CustomAttribute), true);
			ProcessAttributesArray(attrs, true);

			// Обрабатываем атрибуты, относящиеся к конкретному свойству
			attrs = propInfo.GetCustomAttributes(typeof(CustomAttribute), true);
			ProcessAttributesArray(attrs, false);
		}

		/// <summary>
		/// Returns every attribute-backed field to its attribute default, so a second processing
		/// run keeps nothing from the first. Format string and provider have no attribute default
		/// and go back to null. Overrides can add fields of their own.
		/// </summary>
		protected virtual void PreprocessAttributes()
		{
			this._caption = CaptionAttribute.DefaultValue;
			this._description = DescriptionAttribute.DefaultValue;
			this._required = IsRequiredAttribute.DefaultValue;
			this._defaultValue = DefaultValueAttribute.DefaultValue;
			this._propType = PropertyDataTypeAttribute.DefaultValue;
			this._access = PropertyAccessAttribute.DefaultValue;
			this._isKey = IsKeyPropertyAttribute.DefaultValue;
			this._fieldType = PropertyRoleAttribute.DefaultValue;
			this._mask = MaskAttribute.DefaultValue;
			this._imageIndex = ImageIndexPropertyAttribute.DefaultValue;
			this._maxLength = MaxLengthAttribute.DefaultValue;
			this._formatProvider = null;
			this._formatString = null;
			this._sourcePropertyName = SourcePropertyNameAttribute.DefaultValue;
			this._sourceParameterUid = SourceParameterUIDAttribute.DefaultValue;
			this._allowFiltering = AllowFilteringAttribute.DefaultValue;
			this._items = null;
			this._keyValueItems = null;
		}

		/// <summary>
		/// Switches on attribute.ID and casts to the matching attribute class, so an ID must agree
		/// with the real attribute type or the cast throws InvalidCastException. IDs not listed
		/// here are ignored, and the classAttribute flag is left for overrides.
		/// </summary>
		protected virtual void ProcessAttribute(CustomAttribute attribute, bool classAttribute)
		{
			switch(attribute.ID)
			{
				case CustomAttributeID.ImageIndexProperty:
					this._imageIndex = ((ImageIndexPropertyAttribute)attribute).PropertyName;
					break;
				case CustomAttributeID.Caption:
					this._caption = ((CaptionAttribute)attribute).Caption;
					break;
				case CustomAttributeID.Description:
					this._description = ((DescriptionAttribute)attribute).Description;
					break;
				case CustomAttributeID.IsRequired:
					this._required = ((IsRequiredAttribute)attribute).IsRequired;
					break;
				case CustomAttributeID.DefaultValue:
					this._defaultValue = ((DefaultValueAttribute)attribute).Value;
					break;
				case CustomAttributeID.PropertyDataType:
					this._propType = ((PropertyDataTypeAttribute)attribute).PropType;
					break;
				case CustomAttributeID.PropertyAccess:
					this._access = ((PropertyAccessAttribute)attribute).PropAccess;
					break;
				case CustomAttributeID.IsKeyProperty:
					this._isKey = ((IsKeyPropertyAttribute)attribute).IsKeyProperty;
					break;
				case CustomAttributeID.PropertyRole:
					this._fieldType = ((PropertyRoleAttribute)attribute).PropertyRole;
					break;
				case CustomAttributeID.Mask:
					this._mask = ((MaskAttribute)attribute).Mask;
					break;
				case CustomAttributeID.MaxLength:
					this._maxLength = ((MaxLengthAttribute)attribute).MaxLength;
					break;
				case CustomAttributeID.CustomFormat:
					CustomFormatAttribute customFormat = (CustomFormatAttribute)attribute;
					this._formatString = customFormat.FormatString;
					this._formatProvider = customFormat.FormatProvider;
					break;
				// Each Items attribute replaces the list with a fresh copy of its items, so when
				// there are several only the last one processed remains.
				case CustomAttributeID.Items:
					PropertyItemsAttribute items = (PropertyItemsAttribute)attribute;
					Items = new ArrayList(items.Items);
					break;
				// Unlike Items, these entries accumulate: each attribute appends one key/value
				// pair, and the list is created on the first one. Three attributes give three
				// entries in processing order.
				case CustomAttributeID.KeyValueItems:
					KeyValueItemsAttribute keyValueItems = (KeyValueItemsAttribute)attribute;
					if (KeyValueItems == null)
						KeyValueItems = new KeyValueList();
					KeyValueItems.Add(new KeyValuePair(keyValueItems.Key, keyValueItems.Value));
					break;
				case CustomAttributeID.Filtering:
					this._allowFiltering = ((AllowFilteringAttribute)attribute).Value;
					break;
				case CustomAttributeID.SourcePropertyName:
					this._sourcePropertyName = ((SourcePropertyNameAttribute)attribute).Value;
					break;
				case CustomAttributeID.SourceParameterUID:
					this._sourceParameterUid = ((SourceParameterUIDAttribute)attribute).Value;
					break;
			}
		}

		/// <summary>
		/// Format string for the property.
		/// </summary>
		public string FormatString
		{
			get { return _formatString; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				this._formatString = value;
			}
		}

		/// <summary>
		/// Format provider for the property.
		/// </summary>
		public IFormatProvider FormatProvider
		{
			get { return _formatProvider; }
			set
			{
				CheckDynamic();
				Owner.CheckDynamicPropertyOperationsAllowed();

				this._formatProvider = value;
			}
		}

		/// <summary>
		/// Parameter UID for source parameter.
		/// </summary>
		public string SourceParameterUID
		{
			get { return _sourceParameterUid; }
			set
			{
				CheckDynamic();
				// This is the only setter that also refuses system definitions, so a dynamic
				// definition flagged as system keeps its other settings editable but not this one.
				CheckSystem();
				Owner.CheckDynamicPropertyOperationsAllowed();

				this._sourceParameterUid = value;
			}
		}

		/// <summary>
		/// The base returns null, meaning there is no condition; list-valued subclasses override
		/// this to build a filter fragment.
		/// </summary>
		internal virtual string GetSearchConditionString(object value)
		{
			return null;
		}

		private ArrayList _items;
		/// <summary>
		/// Assigned only while attributes are processed, and null until an Items attribute is seen.
		/// </summary>
		public ArrayList Items
		{
			get { return _items; }
			private set { _items = value; }
		}
		private KeyValueList _keyValueItems;
		/// <summary>
		/// Assigned only while attributes are processed, and null until the first KeyValueItems
		/// attribute.
		/// </summary>
		public KeyValueList KeyValueItems
		{
			get { return _keyValueItems; }
			private set { _keyValueItems = value; }
		}

		/// <summary>
		/// Creates dynamic property instance.
		/// </summary>
		/// <param name="bizObject"><see cref="BizObject"/> instance owning this property.</param>
		/// <returns>Property instance.</returns>
		protected internal virtual Property CreateDynamicProperty(BizObject bizObject)
		{
			// Passes bizObject as the only constructor argument, so PropertyClass needs a public
			// constructor that accepts a BizObject; otherwise Activator throws
			// MissingMethodException. The new instance must derive from Property, or the cast
			// throws.
			Object[] args = { bizObject };
			return (Property) Activator.CreateInstance(PropertyClass, args);
		}
		
		#region IPropertyDef Members

		/// <summary>
		/// Has no setter, so it changes only through attribute processing; dynamic definitions keep
		/// the reset default.
		/// </summary>
		public bool AllowFiltering => this._allowFiltering;

		#endregion

		#endregion
	}
}
