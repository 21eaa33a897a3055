/*
 * Definition of a property that holds a list of business objects, recording which list type to
 * create and how this object's properties map to that list's parameters. Both come from custom
 * attributes: PreprocessAttributes sets the default list type and a fresh, empty mapping list.
 * ProcessAttribute then overrides the type or appends one ParamMapping for each ParamMapping
 * attribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {

    [ComVisible(false)]
    public class BizObjectListPropertyDef : PropertyDef {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObjectListPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic){
        }

        private Type _bizObjectListType;

        public Type BizObjectListType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _bizObjectListType;
            }
        }

        private ParamMappingList _mapping;

        public ParamMappingList Mapping {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _mapping;
            }
        }

        /// <summary>
        /// A new mapping list here means each round of attribute processing starts empty instead of
        /// adding to earlier entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes() {
            base.PreprocessAttributes();
            _bizObjectListType = BaseBizObjectListTypeAttribute.DefaultValue;
            _mapping = new ParamMappingList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute) {
            // Mappings keep the order in which their attributes are processed, while for
            // BizObjectListType the last attribute wins.
            switch(attr.ID) {
                case CustomAttributeID.BizObjectListType:
                    _bizObjectListType = ((BizObjectListTypeAttribute)attr).Type;
                    break;
                case CustomAttributeID.ParamMapping:
                    ParamMappingAttribute paramMappingAttribute = (ParamMappingAttribute)attr;
                    _mapping.Add(new ParamMapping(paramMappingAttribute.PropertyName, paramMappingAttribute.ParameterName));
                    break;
                default:
                    base.ProcessAttribute(attr, classAttribute);
                    break;
            }
        }

    }

}
