/*
 * Exposes a PropertyDef through System.ComponentModel so data binding can read, write and reset
 * that property on any BizObject. Each access goes through the object's property indexer, by
 * position when the definition has an index and by name when Index is -1.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {

    [ComVisible(false)]
    internal class PropertyDefDescriptor : PropertyDescriptor {

        private readonly PropertyDef _propDef;

        internal PropertyDefDescriptor(PropertyDef propDef) : base(propDef.Name, null) {
            _propDef = propDef;
        }


        internal PropertyDef PropertyDef {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _propDef;
            }
        }

        public override Type ComponentType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return typeof(BizObject);
            }
        }

        /// <summary>
        /// Always reported as writable, whatever the definition says.
        /// </summary>
        public override bool IsReadOnly {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return false;
            }
        }

        public override Type PropertyType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _propDef.DataType;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanResetValue(object component) {
            return true;
        }

        /// <summary>
        /// Binding reads BindingValue, whereas SetValue below assigns Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValue(object component) {
            BizObject obj = (BizObject)component;
            if (-1 == _propDef.Index) {
                return obj[_propDef.Name].BindingValue;
            }
            return obj[_propDef.Index].BindingValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue(object component, object value) {
            BizObject obj = (BizObject)component;
            if (-1 == _propDef.Index) {
                obj[_propDef.Name].Value = value;
            } else {
                obj[_propDef.Index].Value = value;
            }
        }

        /// <summary>
        /// Delegates to the property's own Reset; CanResetValue always returns true, so binding
        /// offers a reset for every property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetValue(object component) {
            BizObject obj = (BizObject)component;
            if (-1 == _propDef.Index) {
                obj[_propDef.Name].Reset();
            } else {
                obj[_propDef.Index].Reset();
            }
        }

        /// <summary>
        /// Always false, so the value is never reported as needing to be persisted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ShouldSerializeValue(object component) {
            return false;
        }

    }

}
