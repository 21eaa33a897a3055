/*
 * Declares the attributes that attach database-mapping metadata to business-object classes,
 * properties and fields: field names, list types, stored boolean values, captions, descriptions,
 * formats, defaults, filtering, calculation, bind parameters, generators, display properties and
 * data sources. Every attribute except DataSourceAttribute derives from CustomAttribute and
 * reports its kind through an ID value. Most also expose a static DefaultValue that belongs to the
 * type rather than to an instance. Each attribute stores its constructor arguments in readonly
 * fields, so its values cannot change after construction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Common base for the metadata attributes; each concrete subclass returns its own
	/// CustomAttributeID member, so the kind of an attribute can be read through this base type
	/// without testing its concrete class.
	/// </summary>
	[ComVisible(false)]
	public abstract class CustomAttribute : Attribute
	{
        /// <summary>
        /// The abstract intermediate classes BaseBizObjectListTypeAttribute and
        /// BooleanValueAttribute leave this unimplemented, so only their sealed subclasses supply
        /// an ID.
        /// </summary>
        public abstract CustomAttributeID ID { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CustomAttribute() { }
	}

	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class FieldNameAttribute : CustomAttribute 
	{
		private readonly string _fieldName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldNameAttribute(string fieldName) {
			_fieldName = fieldName;
		}

		public string FieldName 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fieldName; }
        }

        /// <summary>
        /// Static, so it is the same for every use of the attribute and does not depend on any
        /// constructor argument.
        /// </summary>
        public static string DefaultValue => null;
        public override CustomAttributeID ID => CustomAttributeID.FieldName;

	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	[ComVisible(false)]
	public abstract class BaseBizObjectListTypeAttribute : CustomAttribute 
	{
		private readonly Type _type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseBizObjectListTypeAttribute(Type type) {
			// Type.IsSubclassOf is false for the class itself, so passing typeof(BizObjectList)
			// throws just as null or an unrelated type does; only strict descendants are accepted.
			if ( (type == null) || !type.IsSubclassOf(typeof(BizObjectList)) ) {
				throw new NotSupportedException();
			}

			_type = type;
		}

		public Type Type 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _type; }
        }

        /// <summary>
        /// Static and declared here on the abstract base, so BizObjectListTypeAttribute exposes the
        /// same null value.
        /// </summary>
        public static Type DefaultValue => null;
    }
	
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	[ComVisible(false)]
	public sealed class BizObjectListTypeAttribute : BaseBizObjectListTypeAttribute 
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObjectListTypeAttribute(Type type) : base(type) { }

		public override CustomAttributeID ID => CustomAttributeID.BizObjectListType;
	}




    /// <summary>
    /// Holds the text that stands for a boolean in storage; the true and false subclasses share
    /// this storage and differ only in their ID and DefaultValue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public abstract class BooleanValueAttribute : CustomAttribute 
	{
		private readonly string _value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BooleanValueAttribute(string value) {
			_value = value;
		}

		public string Value 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _value; }
        }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class BooleanTrueValueAttribute : BooleanValueAttribute 
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BooleanTrueValueAttribute(string value) : base(value) { }

        /// <summary>
        /// The integer form is stored as text, so BooleanTrueValueAttribute(1) keeps the string
        /// "1", the same value as BooleanTrueValueAttribute("1").
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BooleanTrueValueAttribute(int value) : base(value.ToString()) { }

        /// <summary>
        /// bool.ToString returns "True" whatever the current culture, so this default is always
        /// that exact string; the false counterpart gives "False".
        /// </summary>
        public static string DefaultValue => true.ToString();
        public override CustomAttributeID ID => CustomAttributeID.BooleanTrueValue;
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class BooleanFalseValueAttribute : BooleanValueAttribute 
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BooleanFalseValueAttribute(string value) : base(value) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BooleanFalseValueAttribute(int value) : base(value.ToString()) { }

        public static string DefaultValue => false.ToString();
        public override CustomAttributeID ID => CustomAttributeID.BooleanFalseValue;
	}



	/// <summary>
	/// AllowMultiple lets one class or property carry several mappings, one per pair of property
	/// names.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
	[ComVisible(false)]
	public sealed class FieldMappingAttribute : CustomAttribute 
	{
		private readonly string _propertyName;
		private readonly string _mappingPropertyName;
		private readonly bool _usePrefix;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldMappingAttribute(string propertyName, string mappingPropertyName) : this(propertyName, mappingPropertyName, true) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldMappingAttribute(string propertyName, string mappingPropertyName, bool usePrefix) {
			_propertyName = propertyName;
			_mappingPropertyName = mappingPropertyName;
			_usePrefix = usePrefix;
		}

		public string PropertyName 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _propertyName; }
        }

		public string MappingPropertyName 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mappingPropertyName; }
        }

		/// <summary>
		/// Internal, so only code inside this assembly can read whether the prefix applies,
		/// although the attribute itself is public.
		/// </summary>
		internal bool UsePrefix 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _usePrefix; }
        }

		public override CustomAttributeID ID => CustomAttributeID.FieldMapping;

	}

	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class CustomFormatAttribute : CustomAttribute 
	{
		private readonly string _formatTypeName;
		private readonly string _formatString;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomFormatAttribute(string formatString, string formatTypeName) {
			_formatString = formatString;
			_formatTypeName = formatTypeName;
		}

		public string FormatString 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _formatString; }
        }

		/// <summary>
		/// Resolves the type name stored by the constructor against every assembly currently loaded
		/// in the AppDomain and builds a fresh provider on each read; no instance is cached.
		/// </summary>
		public IFormatProvider FormatProvider 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                AppDomain domain = AppDomain.CurrentDomain;
                Assembly[] assembles = domain.GetAssemblies();
                Type type = null;
                // Assemblies are tried in the order GetAssemblies returns them, and the first one
                // that knows the name wins, so the same name defined in two assemblies resolves to
                // whichever comes first.
                foreach (Assembly item in assembles)
                {
                    type = item.GetType(this._formatTypeName);
                    // The explicit cast throws InvalidCastException if the found type does not
                    // implement IFormatProvider.
                    if (type != null) return (IFormatProvider)FastActivator.CreateInstance(type);
                }
                // Reached when no loaded assembly defines the name, including when it belongs to
                // an assembly that has not been loaded yet.
                return null;
            }
        }

        public override CustomAttributeID ID => CustomAttributeID.CustomFormat;

	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public class AllowFilteringAttribute : CustomAttribute 
	{
		private readonly bool _filtering;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AllowFilteringAttribute(bool filtering) {
			_filtering = filtering;
		}

		public bool Value 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _filtering; }
        }

		public static bool DefaultValue => false;
        public override CustomAttributeID ID => CustomAttributeID.Filtering;
	}

	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class DependsOnCurrentRecordAttribute : CustomAttribute 
	{
		/// <summary>
		/// The only constructor assigns this field, so Depends always equals the argument passed.
		/// </summary>
		private readonly bool _depends = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DependsOnCurrentRecordAttribute(bool depends) {
			_depends = depends;
		}

		public bool Depends 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _depends; }

        }

		public static bool DefaultValue => false;

        public override CustomAttributeID ID => CustomAttributeID.DependsOnCurrentRecord;
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class CalculatedAttribute : CustomAttribute 
	{
		private readonly bool _calculated;

        /// <summary>
        /// Applying the attribute with no argument marks the target as calculated, while the static
        /// DefaultValue below is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculatedAttribute() {
			_calculated = true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculatedAttribute(bool calculated) {
			_calculated = calculated;
		}

		public static bool DefaultValue => false;

        public bool Value 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _calculated; }
        }

		public override CustomAttributeID ID => CustomAttributeID.Calculated;
    }

	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class DefaultValueAttribute : CustomAttribute 
	{
		/// <summary>
		/// Attribute constructor arguments must be compile-time constants, typeof expressions or
		/// arrays of them, so the stored object is limited to those kinds.
		/// </summary>
		private readonly object _value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultValueAttribute(object value) {
			_value = value;
		}

		public object Value 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _value; }
        }

        public static object DefaultValue => null;

        public override CustomAttributeID ID => CustomAttributeID.DefaultValue;
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	[ComVisible(false)]
	public sealed class CaptionAttribute : TranslatedAttribute 
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CaptionAttribute(string stringId, bool translate = true) : base(stringId, translate, null) { }

		/// <summary>
		/// Calls GetValue on every read instead of keeping a result in this class; the base
		/// constructor receives null as its third argument.
		/// </summary>
		public string Caption => GetValue();

        public static string DefaultValue => null;

        public override CustomAttributeID ID => CustomAttributeID.Caption;
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class DescriptionAttribute : TranslatedAttribute 
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DescriptionAttribute(string stringId, bool translate = true) : base(stringId, translate, null) { }

		public string Description => GetValue();

        public static string DefaultValue => null;

        public override CustomAttributeID ID => CustomAttributeID.Description;
	}

	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class ImageIndexPropertyAttribute : CustomAttribute 
	{
		private readonly string _property;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageIndexPropertyAttribute(string property) {
			_property = property;
		}

		public string PropertyName 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _property; }
        }

        public static string DefaultValue => null;

        public override CustomAttributeID ID => CustomAttributeID.ImageIndexProperty;
	}

    /// <summary>
    /// 绑定参数特性（类似数据库中的绑定变量）
    /// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class BindParamAttribute : CustomAttribute {

		/// <summary>
		/// Holds the bind-parameter name given in the constructor, read back through ParamName.
		/// </summary>
		private readonly string paramName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BindParamAttribute(string paramName) {
			this.paramName = paramName;
		}

		public string ParamName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return paramName; }
        }
		
        public static string DefaultValue => null;
        public override CustomAttributeID ID => CustomAttributeID.BindParam;
	}

	[AttributeUsage(AttributeTargets.Property)]
	[ComVisible(false)]
	internal sealed class GeneratorAttribute : CustomAttribute 
	{
		private readonly string _generator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneratorAttribute(string generator) {
			_generator = generator;
		}

		public string Generator 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _generator; }
        }
		
        public static string DefaultValue => null;
        public override CustomAttributeID ID => CustomAttributeID.Generator;
	}

    /// <summary>
    /// The name every DataSource text begins with.
    /// </summary>
    internal static class Entity { }

    /// <summary>
    /// 数据源特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
	[ComVisible(false)]
	public class DataSourceAttribute : Attribute 
	{
		private readonly Views _view;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSourceAttribute(Views view) {
			_view = view;
		}

        /// <summary>
        /// Joins the simple name of the Entity type, a dot and the enum member name of the view; a
        /// value that matches no named member of Views turns into its number, for example
        /// "Entity.7".
        /// </summary>
        public string DataSource => typeof(Entity).Name + "." + _view.ToString();
        public Views DataSourceView => _view;
    }

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[ComVisible(false)]
	public sealed class DisplayPropertyAttribute : CustomAttribute 
	{
		private readonly string _propertyName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisplayPropertyAttribute(string propertyName) {
			_propertyName = propertyName;
		}

		public string PropertyName 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _propertyName; }
        }

        public static string DefaultValue => null;
        public override CustomAttributeID ID => CustomAttributeID.DisplayProperty;
	}

}
