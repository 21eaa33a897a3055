/*
 * Property definition mapped to a database field, with an optional bound parameter name. Both
 * names start from their attribute defaults in PreprocessAttributes and are overwritten by
 * FieldName and BindParam attributes; dynamic definitions can also set them directly.
 * GetSearchConditionString turns a value into a bracketed equality test or null test on the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {

    [ComVisible(false)]
    public class FieldPropertyDef : PropertyDef {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic){
        }

        private string _fieldName;
        private string _paramName;

        /// <summary>
        /// A missing name fails at first read rather than when the definition is built, with a
        /// message naming the owner type and the property.
        /// </summary>
        public string FieldName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (string.IsNullOrEmpty(_fieldName)) {
                    throw new NotSupportedException(string.Format((Translate)("Omitted 'FieldName' attribute for '{0}.{1}' property"), Owner.Owner.GetType(), Name));
                }
                return _fieldName;
            }
            // Writes must pass CheckSystem, CheckDynamic and the owning list's check for dynamic
            // changes; the ParamName setter below runs the same checks except CheckSystem.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                CheckSystem();
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                _fieldName = value;
            }
        }

        internal string ParamName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _paramName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                _paramName = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes() {
            base.PreprocessAttributes();
            _fieldName = FieldNameAttribute.DefaultValue;
            _paramName = BindParamAttribute.DefaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute) {
            switch(attr.ID) {
                case CustomAttributeID.FieldName:
                    _fieldName = ((FieldNameAttribute)attr).FieldName;
                    break;
                case CustomAttributeID.BindParam:
                    _paramName = ((BindParamAttribute)attr).ParamName;
                    break;
                default:
                    base.ProcessAttribute(attr, classAttribute);
                    break;
            }
        }

        /// <summary>
        /// AllowFiltering is checked first, so even a null value throws when filtering is off. With
        /// FieldName Code, null or DBNull gives "[Code] is null", and any other value gives "[Code]
        /// = " followed by Converter.ToPseudoSQL of the value for PropertyType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string GetSearchConditionString(object value) {
            if (!AllowFiltering) {
                throw new ArgumentException(string.Format((Translate)("\"{0}\" property is read only and does not allow filtering"), Name));
            }
            if (value == null || value == DBNull.Value) {
                return "[" + FieldName + "] is null";
            }
            return "[" + FieldName + "] = " + Converter.ToPseudoSQL(value, PropertyType);
        }

    }

}
