/*
 * Defines attribute classes that attach fixed metadata to business-object classes, properties and
 * fields. Each one stores its constructor arguments in read-only state and returns them through a
 * getter. Nearly all derive from CustomAttribute and override ID with a CustomAttributeID member,
 * so a reader can tell them apart without testing the runtime type. Most also expose a static
 * DefaultValue, the value a reader can assume when the attribute is absent: false, null, -1, or an
 * Unknown, None or Default enum member. Only a few do more than store: ParamAttribute derives a
 * role from the parameter name, KeyValueItemsAttribute translates its text on every read, and
 * PropertyDefTypeAttribute and SourceObjectTypeAttribute reject some arguments. Attribute
 * constructors run when reflection materializes the attributes, so those rejections surface there
 * and not where the attribute is written.
 */
using System;
using System.Collections;
using System.Data;
namespace Zenvidex.Fenvolin.Data
{
	#region Attribute IsKeyProperty

	/// <summary>
	/// Describes the <see cref="IsKeyProperty"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class IsKeyPropertyAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly bool _isKey
		/// </summary>
		private readonly bool _isKey;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of IsKeyPropertyAttribute.
		/// </summary>
		public IsKeyPropertyAttribute() {
			// The parameterless form is what a bare [IsKeyProperty] tag uses, so tagging a
			// property without an argument marks it as a key.
			_isKey = true;
		}

		/// <summary>
		/// Constructor of IsKeyPropertyAttribute.
		/// </summary>
		/// <param name="isKey">bool isKey</param>
		public IsKeyPropertyAttribute(bool isKey) {
			// Passing false lets a property carry the attribute yet report that it is not a key,
			// the same answer DefaultValue gives for an untagged property.
			_isKey = isKey;
		}

		#endregion

		#region properties
		/// <summary>
		/// Property IsKeyProperty.
		/// </summary>
		/// <value>The IsKeyProperty value.</value>
		public bool IsKeyProperty {
			// Returns the flag fixed at construction; there is no setter, so it cannot change for
			// the life of the instance.
			get { return _isKey; }
		}

		/// <summary>
		/// DefaultValue IsKeyProperty
		/// </summary>
		public static bool DefaultValue {
			// Static, so a reader can ask for the fallback without an instance; false means an
			// untagged property is not a key.
			get { return false; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// The enum tag a reader can switch on instead of checking the attribute's runtime
			// type.
			get	{ return CustomAttributeID.IsKeyProperty; }
		}

		#endregion
	}

	#endregion

	#region IsNullFieldAttribute

	/// <summary>
	/// IsNullField attribute
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IsNullFieldAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// The _field name.
		/// </summary>
		private readonly string _fieldName;

		#endregion

		#region Constructor

		/// <summary>
		/// Is null field attribute.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		public IsNullFieldAttribute(string fieldName) {
			// The name is stored as given; null or empty is not checked here, so code reading
			// FieldName must handle either.
			_fieldName = fieldName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the field.
		/// </summary>
		/// <value>The name of the field.</value>
		public string FieldName {
			// Returns the name fixed at construction, unchanged.
			get { return _fieldName; }
		}

		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>The default value.</value>
		public static string DefaultValue {
			// Null stands for "no field named" when a property carries no IsNullField attribute.
			get { return null; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tags this attribute so a reader can tell it apart from the other CustomAttribute
			// kinds.
			get	{ return CustomAttributeID.IsNullField; }
		}

		#endregion
	}

	#endregion

	#region IsRequiredAttribute

	/// <summary>
	/// IsRequired attribute
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IsRequiredAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// The _required.
		/// </summary>
		private readonly bool _required;

		#endregion

		#region Constructor

		/// <summary>
		/// Is required Attribute.
		/// </summary>
		public IsRequiredAttribute() {
			// A bare [IsRequired] tag therefore means the property is required.
			_required = true;
		}

		/// <summary>
		/// Is required Attribute.
		/// </summary>
		/// <param name="required">
		/// if set to <c>true</c> [required].
		/// </param>
		public IsRequiredAttribute(bool required) {
			// An explicit false gives the same answer as an untagged property, because
			// DefaultValue is also false.
			_required = required;
		}

		#endregion

		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>The default value.</value>
		public static bool DefaultValue {
			// Static fallback for untagged properties: not required.
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is required.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is required; otherwise, <c>false</c>.
		/// </value>
		public bool IsRequired {
			// Returns the flag chosen by whichever constructor ran.
			get {	return _required;  }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag used by readers to identify this attribute kind.
			get	{ return CustomAttributeID.IsRequired; }
		}
	}

	#endregion

	#region Attribute KeyValueItemsAttribute

	/// <summary>
	/// Describes the <see cref="KeyValueItemsAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Property, AllowMultiple = true)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class KeyValueItemsAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly string _value
		/// </summary>
		private readonly string _value;
		/// <summary>
		/// readonly bool _translate
		/// </summary>
		private readonly bool _translate;
		/// <summary>
		/// readonly object _param
		/// </summary>
		private readonly object _param;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of KeyValueItemsAttribute.
		/// </summary>
		/// <param name="key">object key</param>
		/// <param name="langId">string value</param>
		public KeyValueItemsAttribute(object key, string langId) :this(key, langId, true)
		{
		}

		/// <summary>
		/// Constructor of KeyValueItemsAttribute.
		/// </summary>
		/// <param name="key">object key</param>
		/// <param name="value">string value</param>
		/// <param name="translate">bool translate</param>
		public KeyValueItemsAttribute(object key, string value, bool translate)
		{
			 // The key is held as object so any constant allowed as an attribute argument, such as
			 // a number, string, enum member or Type, can serve as the key.
			 _param = key;
			 // The raw text is kept untranslated; translation happens on every read of Value, so
			 // the result follows whatever Translate yields at that moment.
			 _value = value;
			// The two-argument constructor always passes true, so only the three-argument form can
			// turn translation off.
			_translate = translate;
		}

		#endregion

		#region properties

		/// <summary>
		/// gets Key
		/// </summary>
		/// <value></value>
		public object Key
		{
			// Returned exactly as supplied, with no conversion.
			get
			{
				// Because the key stays boxed, comparisons need a matching type: a boxed int 1
				// does not equal a boxed long 1 under object.Equals.
				return _param;
			}
		}

		/// <summary>
		/// gets Value
		/// </summary>
		/// <value></value>
		public string Value
		{
			// Computed on each call rather than cached, so repeated reads redo the translation.
			get
			{
				// The flag chosen at construction decides whether the stored text is translated or
				// returned raw.
				if (_translate) {
					// Casts the stored text to Translate and back to string, so the returned text
					// is whatever those two conversions produce for it.
					return (string)(Translate)_value;
				} else {
					// Untranslated path: the text supplied to the constructor comes back verbatim.
					return _value;
				}
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// AllowMultiple lets one class or property carry several of these, all with this ID,
			// so a reader gathers every instance to build the full key/value list.
			get	{ return CustomAttributeID.KeyValueItems; }
		}
		#endregion
	}

	#endregion

	#region MaskAttribute

	/// <summary>
	/// Mask attribute for representing string mask
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	internal sealed class MaskAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// The _mask.
		/// </summary>
		private readonly string _mask;

		#endregion

		#region Consructor

		/// <summary>
		/// Constructor of MaskAttribute
		/// </summary>
		/// <param name="mask">
		/// A <see cref="String"/>
		/// </param>
		public MaskAttribute(string mask) {
			// The mask is stored verbatim; the class is internal, so only code in this assembly
			// can apply it.
			_mask = mask;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the mask.
		/// </summary>
		/// <value>The mask.</value>
		public string Mask {
			// Returns the mask text fixed at construction.
			get { return _mask; }
		}

		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>The default value.</value>
		public static string DefaultValue {
			// Null means no mask when the attribute is absent.
			get { return null; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.Mask; }
		}

		#endregion
	}

	#endregion

	#region Attribute: MaxLengthAttribute

	/// <summary>
	/// Attribute identifies the maximum length of the string
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class MaxLengthAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly long _maxLength
		/// </summary>
		readonly long _maxLength;

		#endregion

		#region Constructor

		/// <summary>
		/// The constructor is accepting Max Length value.
		/// </summary>
		/// <param name="maxLength">long maximum length</param>
		public MaxLengthAttribute(long maxLength) {
			// The value is not range-checked, so zero and negatives pass through unchanged,
			// including -1, which is the DefaultValue marker.
			_maxLength = maxLength;
		}

		#endregion

		#region properties

		/// <summary>
		/// Property MaxLength
		/// </summary>
		/// <value>The MaxLength value.</value>
		public long MaxLength {
			// Returns the limit fixed at construction.
			get
			{
				// Held as long, so a limit larger than int.MaxValue can be expressed.
				return _maxLength;
			}
		}

		/// <summary>
		/// Default Value. -1 means not assigned
		/// </summary>
		public static long DefaultValue {
			// Static fallback used when a property has no MaxLength attribute.
			get {
				// -1 lies outside any real length, so a reader can tell an untagged property from
				// one given a limit such as 50.
				return -1;
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.MaxLength; }
		}

		#endregion
	}

	#endregion

	#region ModifiedFieldAttribute

	/// <summary>
	/// IsModified attribute
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ModifiedFieldAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// The _field name.
		/// </summary>
		private readonly string _fieldName;

		#endregion

		#region Constructor

		/// <summary>
		/// Modified field attribute.
		/// </summary>
		/// <param name="fieldName">
		/// Field name.
		/// </param>
		public ModifiedFieldAttribute(string fieldName) {
			// The field name is stored without a check for null or empty.
			_fieldName = fieldName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the field.
		/// </summary>
		/// <value>The name of the field.</value>
		public string FieldName {
			// Returns the name fixed at construction.
			get { return _fieldName; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.ModifiedField; }
		}

		/// <summary>
		/// Gets the default value of the attribute
		/// </summary>
		/// <value>The default value.</value>
		public static string DefaultValue {
			// Null means no modified-state field is named when the attribute is absent.
			get { return null; }
		}

		#endregion
	}
	#endregion

	#region NameAttribute
	/// <summary>
	/// Name attribute
	/// </summary>
	
	[AttributeUsage(AttributeTargets.Class)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class NameAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly string _name
		/// </summary>
		private readonly string _name;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of NameAttribute.
		/// </summary>
		/// <param name="name">string name</param>
		public NameAttribute(string name) {
			// AttributeUsage allows classes only, so this names the business object itself, not
			// one of its properties.
			_name = name;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the object
		/// </summary>
		/// <value>The name.</value>
		public string Name {
			// Returns the name fixed at construction.
			get { return _name; }
		}

		/// <summary>
		/// Gets the default value for the attribute
		/// </summary>
		/// <value>The default value.</value>
		public static string DefaultValue {
			// Null stands for "no name given" when the class is untagged.
			get { return null; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.Name; }
		}

		#endregion
	}

	#endregion

	#region ObjectTypeAttribute



	/// <summary>
	/// ObjectTypeAttribute
	/// </summary>
	
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class ObjectTypeAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// The _object type.
		/// </summary>
		private readonly SystemObjectTypes _objectType;

		#endregion

		#region Constructor

		/// <summary>
		/// Object type attribute
		/// </summary>
		/// <param name="objectType">Object type.</param>
		public ObjectTypeAttribute(SystemObjectTypes objectType) {
			// Any SystemObjectTypes member is accepted, including Unknown, which is also
			// DefaultValue, so an explicit Unknown reads the same as no attribute.
			_objectType = objectType;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the type of the object.
		/// </summary>
		/// <value>The type of the object.</value>
		public SystemObjectTypes ObjectType {
			// Returns the enum member fixed at construction.
			get { return _objectType; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.ObjectType; }
		}

		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>The default value.</value>
		public static SystemObjectTypes DefaultValue {
			// Unknown is the fallback when neither the class nor the property carries this
			// attribute.
			get { return SystemObjectTypes.Unknown; }
		}
		#endregion
	}

	#endregion

	#region Attribute ParamAttribute
	/// <summary>
	/// Param attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ParamAttribute : Attribute
	{
		#region Members

		/// <summary>
		/// readonly string _name
		/// </summary>
		private readonly string _name;
		/// <summary>
		/// readonly ParamType _type
		/// </summary>
		private readonly ParamType _type;
		/// <summary>
		/// readonly object _defaultValue
		/// </summary>
		private readonly object _defaultValue;
		/// <summary>
		/// readonly PropertyRole _fieldType
		/// </summary>
		private readonly PropertyRole _fieldType;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of ParamAttribute.
		/// </summary>
		/// <param name="name">string name</param>
		/// <param name="type">ParamType type</param>
		/// <param name="defaultValue">object defaultValue</param>
		public ParamAttribute(string name, ParamType type, object defaultValue)
		{
			// ParamAttribute derives straight from Attribute, not CustomAttribute, so it has no ID
			// and is found by its type; AllowMultiple lets one class declare several parameters.
			_name = name;
			// The parameter type is stored as given.
			_type = type;
			// Held as object so any constant attribute argument, including null, can act as the
			// parameter's default.
			_defaultValue = defaultValue;
			// The role comes from BizObjectListParameters.GetFieldType keyed on the name, so two
			// parameters that differ only in name can get different roles.
			_fieldType = BizObjectListParameters.GetFieldType(name);
		}

		/// <summary>
		/// Constructor of ParamAttribute.
		/// </summary>
		/// <param name="name">string name</param>
		/// <param name="type">ParamType type</param>
		/// <param name="defaultValue">object defaultValue</param>
		/// <param name="fieldType">PropertyRole fieldType</param>
		public ParamAttribute(string name, ParamType type, object defaultValue, PropertyRole fieldType)
		{
			// This form skips the name-based lookup entirely.
			_name = name;
			_type = type;
			_defaultValue = defaultValue;
			// The caller's role is kept as given, which overrides whatever GetFieldType would have
			// returned for this name.
			_fieldType = fieldType;
		}

		#endregion
		#region properties

		/// <summary>
		/// Property Name.
		/// </summary>
		/// <value>The Name value.</value>
		public string Name
		{
			// Returns the parameter name as supplied.
			get { return _name; }
		}

		/// <summary>
		/// Property Type.
		/// </summary>
		/// <value>The Type value.</value>
		public ParamType Type
		{
			// Returns the parameter type as supplied.
			get { return _type; }
		}

		/// <summary>
		/// Property DefaultValue.
		/// </summary>
		/// <value>The DefaultValue value.</value>
		public object DefaultValue
		{
			// An instance property holding this parameter's own default value, unlike the static
			// DefaultValue fallbacks elsewhere in this file.
			get { return _defaultValue; }
		}

		/// <summary>
		/// Property FieldType.
		/// </summary>
		/// <value>The FieldType value.</value>
		public PropertyRole FieldType
		{
			// Either looked up from the name or supplied explicitly, depending on the constructor
			// used.
			get { return _fieldType; }
		}
		#endregion
	}
	#endregion

	#region ParamMappingAttribute

	/// <summary>
	/// Attribute for mapping business object properties to Data Set Parameters
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public sealed class ParamMappingAttribute : CustomAttribute {
		#region Members

		/// <summary>
		/// The _property name.
		/// </summary>
		private readonly string _propertyName;
		/// <summary>
		/// The _parameter name.
		/// </summary>
		private readonly string _parameterName;

		#endregion

		#region Contructor

		/// <summary>
		/// Constructor of ParamMappingAttribute.
		/// </summary>
		/// <param name="propertyName">
		/// Property name.
		/// </param>
		/// <param name="parameterName">
		/// Parameter name.
		/// </param>
		public ParamMappingAttribute(string propertyName, string parameterName) {
			// Neither name is checked; AllowMultiple lets one property map to several parameters,
			// each through its own instance.
			_propertyName = propertyName;
			// The parameter name is stored as given, paired with the property name above.
			_parameterName = parameterName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the property.
		/// </summary>
		/// <value>The name of the property.</value>
		public string PropertyName {
			// Returns the property side of the mapping.
			get { return _propertyName; }
		}

		/// <summary>
		/// Gets the name of the parameter.
		/// </summary>
		/// <value>The name of the parameter.</value>
		public string ParameterName {
			// Returns the parameter side of the mapping.
			get { return _parameterName; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Every mapping on a property shares this ID, so a reader collects all of them.
			get	{ return CustomAttributeID.ParamMapping; }
		}
		#endregion
	}

	#endregion
	
	#region Attribute PrefixAttribute
	/// <summary>
	/// Summary description for PrefixAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PrefixAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly string _prefix
		/// </summary>
		private readonly string _prefix;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of PrefixAttribute.
		/// </summary>
		/// <param name="prefix">string prefix</param>
		public PrefixAttribute(string prefix) {
			// The prefix is stored verbatim and may sit on a class or a property.
			_prefix = prefix;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets Prefix.
		/// </summary>
		/// <value>The Prefix value.</value>
		public string Prefix {
			// Returns the prefix fixed at construction.
			get { return _prefix; }
		}

		/// <summary>
		/// DefaultValue Prefix.
		/// </summary>
		public static string DefaultValue {
			// Null means no prefix when the attribute is absent.
			get { return null; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.Prefix; }
		}

		#endregion
	}

	#endregion

	#region Attribute PropertyAccessAttribute
	/// <summary>
	/// Describes the <see cref="PropertyAccessAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PropertyAccessAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly PropertyAccess _propAccess
		/// </summary>
		private readonly PropertyAccess _propAccess;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of PropertyAccessAttribute.
		/// </summary>
		/// <param name="propAccess">PropertyAccess propAccess</param>
		public PropertyAccessAttribute(PropertyAccess propAccess) {
			// The access value is stored as given, with no check.
			_propAccess = propAccess;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Property PropAccess.
		/// </summary>
		/// <value>The PropAccess value.</value>
		public PropertyAccess PropAccess {
			// Returns the access value fixed at construction.
			get { return _propAccess; }
		}

		/// <summary>
		/// DefaultValue PropAccess
		/// </summary>
		public static PropertyAccess DefaultValue {
			// None is the access a reader assumes for an untagged property.
			get { return PropertyAccess.None; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.PropertyAccess; }
		}
		#endregion
	}

	#endregion

	#region Attribute PropertyDataTypeAttribute
	/// <summary>
	/// Describes the <see cref="PropertyDataTypeAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PropertyDataTypeAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly PropertyType _propType
		/// </summary>
		private readonly PropertyType _propType;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of PropertyDataTypeAttribute.
		/// </summary>
		/// <param name="propType">PropertyType propType</param>
		public PropertyDataTypeAttribute(PropertyType propType) {
			// The data type is stored as given; Unknown is accepted too.
			_propType = propType;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Property PropType.
		/// </summary>
		/// <value>The PropType value.</value>
		public PropertyType PropType {
			// Returns the type fixed at construction.
			get { return _propType; }
		}

		/// <summary>
		/// DefaultValue PropType
		/// </summary>
		public static PropertyType DefaultValue{
			// Unknown is the fallback for untagged members, the same value an explicit Unknown
			// would report.
			get { return PropertyType.Unknown; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.PropertyDataType; }
		}
		#endregion
	}

	#endregion
	
	#region Attribute PropertyDefType
	/// <summary>
	/// Describes the <see cref="PropertyDefTypeAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PropertyDefTypeAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly Type _propertyDefType
		/// </summary>
		private readonly Type _propertyDefType;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of PropertyDefTypeAttribute.
		/// </summary>
		/// <param name="propertyDefType">Type propertyDefType</param>
		public PropertyDefTypeAttribute(Type propertyDefType) {
			// The null test comes first, so a null argument is rejected before any member is
			// called on it.
			if ((propertyDefType == null) || ((propertyDefType != typeof(IPropertyDef))
				&& (!typeof(IPropertyDef).IsAssignableFrom(propertyDefType)))) {
				// Thrown from the constructor, so it surfaces when reflection materializes the
				// attribute, not where the attribute is written.
				throw new NotSupportedException();
			}
			// Reached only after the check passes, so PropertyDefType is never null on a
			// constructed instance.
			_propertyDefType = propertyDefType;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Property PropertyDefType.
		/// </summary>
		/// <value>The PropertyDefType value.</value>
		public Type PropertyDefType {
			// Returns the Type that passed the constructor check.
			get { return _propertyDefType; }
		}

		/// <summary>
		/// DefaultValue PropertyDefType
		/// </summary>
		public static Type DefaultValue{
			// Null on the static fallback marks an untagged member, a value no constructed
			// instance can hold.
			get { return null; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.PropertyDefType; }
		}
		#endregion
	}
	#endregion

	#region Attribute PropertyItemsAttribute
	/// <summary>
	/// Describes the <see cref="PropertyItemsAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	internal sealed class PropertyItemsAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly ArrayList _items
		/// </summary>
		private readonly ArrayList _items;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor of PropertyItemsAttribute.
		/// </summary>
		/// <param name="values">string[] values</param>
		public PropertyItemsAttribute(params string[] values) {
			// ArrayList copies the params array, so a tag with no arguments yields an empty list;
			// a null array passed explicitly makes ArrayList throw ArgumentNullException.
			_items = new ArrayList(values);
		}

		#endregion

		#region Properties
		/// <summary>
		/// gets Items
		/// </summary>
		/// <value></value>
		public ArrayList Items {
			// Returns the live list, so a caller that adds or removes items changes what every
			// later read of this instance sees.
			get { return _items; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// This kind reports the Items ID.
			get	{ return CustomAttributeID.Items; }
		}

		#endregion
	}

	#endregion
	
	#region PropertyRoleAttribute

	/// <summary>
	/// PropertyRole attribute
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class PropertyRoleAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// The _role.
		/// </summary>
		private readonly PropertyRole _role;

		#endregion

		#region Constructor

		/// <summary>
		/// Property role attribute
		/// </summary>
		/// <param name="role">
		/// A <see cref="PropertyRole"/>
		/// </param>
		public PropertyRoleAttribute(PropertyRole role) {
			// AttributeUsage also allows fields here, so the role can describe a field as well as
			// a property.
			_role = role;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the property role.
		/// </summary>
		/// <value>The property role.</value>
		public PropertyRole PropertyRole {
			// Returns the role fixed at construction.
			get { return _role; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.PropertyRole; }
		}

		/// <summary>
		/// Gets the default value of the attribute.
		/// </summary>
		/// <value>The default value.</value>
		public static PropertyRole DefaultValue {
			// Default is the role assumed when the attribute is absent.
			get { return PropertyRole.Default; }
		}

		#endregion
	}
	#endregion
	
	#region QuickModeAttribute

	/// <summary>
	/// Attribute identifies the quick mode type of the business object
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class QuickModeAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly QuickModeType _quickMode
		/// </summary>
		private readonly QuickModeType _quickMode;

		#endregion

		#region Constructor
		/// <summary>
		/// Construct attribute
		/// </summary>
		/// <param name="quickMode">Quick mode type.</param>
		public QuickModeAttribute(QuickModeType quickMode) {
			// The quick mode is stored as given, for a class or a property.
			_quickMode = quickMode;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>The default value.</value>
		public static QuickModeType DefaultValue {
			// Default is the quick mode assumed when the attribute is absent.
			get { return QuickModeType.Default; }
		}

		/// <summary>
		/// Gets the quick mode type.
		/// </summary>
		/// <value>The quick mode.</value>
		public QuickModeType QuickMode {
			// Returns the quick mode fixed at construction.
			get { return _quickMode; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.QuickMode; }
		}
		#endregion
	}

	#endregion

	#region RefreshSQLAttribute
	/// <summary>
	/// A very special attribute. It is used to
	/// indicate the SQL to refresh a single record of a 
	/// business objectlist.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	internal sealed class RefreshSQLAttribute : CustomAttribute
	{
		/// <summary>
		/// sql for refreshing records
		/// </summary>
		private string _sql;

		#region Constructor
		/// <summary>
		/// Creates a new refresh sql attribute instance
		/// </summary>
		/// <param name="sql">sql scripts for refreshing records</param>
		public RefreshSQLAttribute(string sql) {
			// The field is assigned only here, so SQL always reports the text given at
			// construction.
			_sql = sql;
		}

		#endregion

		/// <summary>
		/// gets the sql scripts for refreshing records
		/// </summary>
		/// <value></value>
		public string SQL {
			// Returned verbatim; nothing in this class parses or runs the text.
			get { return _sql; }
		}

		/// <summary>
		/// DefaultValue
		/// </summary>
		public static string DefaultValue {
			// Null means no refresh query is declared.
			get { return null; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.RefreshSQL; }
		}
	}

	#endregion

	#region Attribute SingleBizObjectListTypeAttribute

	/// <summary>
	/// Describes the <see cref="SingleBizObjectListTypeAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Property|AttributeTargets.Field)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class SingleBizObjectListTypeAttribute : BaseBizObjectListTypeAttribute
	{
		#region Constructor
		/// <summary>
		/// Constructor of <see cref="SingleBizObjectListTypeAttribute"/>.
		/// </summary>
		/// <param name="type">Type type</param>
		public SingleBizObjectListTypeAttribute(Type type) : base(type) { }
		#endregion

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			get	{ return CustomAttributeID.SingleBizObjectListType; }
		}
	}
	#endregion

	#region Attribute SourceObjectTypeAttribute
	/// <summary>
	/// Describes the <see cref="SourceObjectTypeAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class SourceObjectTypeAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly long _objectType
		/// </summary>
		private readonly long _objectType;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of SourceObjectTypeAttribute.
		/// </summary>
		/// <param name="customObjectType">long customObjectType</param>
		public SourceObjectTypeAttribute(long customObjectType)
		{
			// Custom codes must be at least 100000: 99999 throws, while 100000 is kept.
			if (customObjectType < 100000) {
				// The message comes from translating a resource key, with the rejected value
				// passed as the format argument.
				throw new ArgumentException(string.Format((string)(Translate)"MS_JIveCarrierData_0009", customObjectType));
			}

			// Reached only for values of 100000 or more.
			_objectType = customObjectType;
		}
		/// <summary>
		/// Constructor of SourceObjectTypeAttribute.
		/// </summary>
		/// <param name="objectType">SystemObjectTypes objectType</param>
		public SourceObjectTypeAttribute(SystemObjectTypes objectType)
		{
			// The enum path has no range check; the cast stores the underlying number, so both
			// constructors fill the same field and Value cannot tell which one ran.
			_objectType = (long)objectType;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public long Value {
			// Returns the stored number, whether it came from a custom code or an enum member.
			get { return _objectType; }
		}

		/// <summary>
		/// Default Value. -1 means not assigned
		/// </summary>
		public static long DefaultValue {
			// -1 can never come from the long constructor, which rejects anything below 100000, so
			// it safely marks "not assigned".
			get { return -1; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.SourceObjectType; }
		}
		#endregion
	}

	#endregion
	#region Attribute SourceParameterUIDAttribute
	/// <summary>
	/// Describes the <see cref="SourceParameterUIDAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public class SourceParameterUIDAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly string _uid
		/// </summary>
		private readonly string _uid;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of SourceParameterUIDAttribute.
		/// </summary>
		/// <param name="uid">string uid</param>
		public SourceParameterUIDAttribute(string uid){
			// The identifier is stored without a check; this class is not sealed, so subclasses
			// inherit this storage and the ID.
			_uid=uid;
		}

		#endregion

		#region Properties

		/// <summary>
		/// gets Value
		/// </summary>
		/// <value></value>
		public string Value{
			// Returns the identifier fixed at construction.
			get{ return _uid;}
		}

		/// <summary>
		/// DefaultValue SourceParameterUID
		/// </summary>
		public static string DefaultValue{
			// Null means no source parameter is named when the attribute is absent.
			get{return null;}
		}
		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.SourceParameterUID; }
		}
		#endregion
	}

	#endregion

	#region SourcePropertyNameAttribute
	/// <summary>
	/// Describes the <see cref="SourcePropertyNameAttribute"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public class SourcePropertyNameAttribute : CustomAttribute
	{
		#region Members

		/// <summary>
		/// readonly string _name
		/// </summary>
		private readonly string _name;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of SourcePropertyNameAttribute.
		/// </summary>
		/// <param name="name">string name</param>
		public SourcePropertyNameAttribute(string name){
			// The name is stored without a check; this class is also not sealed.
			_name=name;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets Value.
		/// </summary>
		/// <value>The Value value.</value>
		public string Value{
			// Returns the name fixed at construction.
			get{ return _name;}
		}

		/// <summary>
		/// DefaultValue SourcePropertyName
		/// </summary>
		public static string DefaultValue{
			// Null means no source property is named when the attribute is absent.
			get{return null;}
		}

		/// <summary>
		/// ID
		/// </summary>
		public override CustomAttributeID ID {
			// Tag identifying this attribute kind.
			get	{ return CustomAttributeID.SourcePropertyName; }
		}
		#endregion
	}

	#endregion
}
