/*
 * A nullable boolean property that keeps an original value and a pending value. Assignments store
 * a converted value in _newValue, and reads return the pending value while Modified is true and
 * the original otherwise. CommitInternal promotes the pending value to the original, and
 * ResetInternal drops it. When the definition marks the property as calculated, CustomProperty
 * sends reads to the Calculating handler and refuses writes.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.Tools;

    /// <summary>
    /// Типизированное свойство объекта бизнес-объекта: Логическое значение. <br></br>
    /// <i><img src="BProp.bmp" alt="Data object property iconic representation"/></i>
    /// </summary>
    [PropertyDefType(typeof(CustomPropertyDef))]
    [PropertyDataType(PropertyType.Boolean)]
    [AllowFiltering(true)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BoolProperty : CustomProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoolProperty"/> class.
        /// </summary>
        /// <param name="item">Владелец данного объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoolProperty(BizObject item) : base(item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override object InternalGetValue()
        {
            // Calculated values are never cached in the fields; each read asks the handler again.
            if (Calculated)
                return base.InternalGetValue();
            else
                return (Modified) ? _newValue : _oldValue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            // The base call throws for calculated properties, so a rejected write never reaches
            // _newValue.
            base.InternalSetValue(value);
            // Null, and anything whose text is empty, become null; for example, "" stores null.
            // Other values, such as "true", go through Converter.ToBoolean.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                _newValue = null;
            else
                _newValue = Converter.ToBoolean(value);
        }

        /// <summary>
        /// The getter/setter functions to set/get logical values.
        /// </summary>
        /// <value>
        /// <b>true</b> если значение свойства положительное; в противном случае, <b>false</b>, или NULL.
        /// </value>
        public override bool AsBoolean
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Calculated properties ask the handler; otherwise reads the stored fields directly.
                // Null maps to false.
                if (Calculated)
                {
                    var calculated = InternalGetValue();
                    if (calculated == null || string.IsNullOrEmpty(calculated.ToString()))
                        return false;
                    bool? converted = Converter.ToBoolean(calculated);
                    return converted ?? false;
                }
                var value = Modified ? _newValue : _oldValue;
                if (value == null)
                    return false;
                else
                    return value.Value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => Value = value;
        }

        /// <summary>
        /// Тип данных свойства (getter)
        /// </summary>
        /// <value><see cref="PropertyType.Boolean"/></value>
        public override PropertyType PropType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyType.Boolean;
        }

        /// <summary>
        /// Значение свойства в исходном состоянии (read-only)
        /// </summary>
        /// <value>Значение свойства в исходном состоянии (read-only)</value>
        public override object OldValue
        {
            // Returns the committed value, not the pending one, and it may be null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _oldValue;
        }

        /// <summary>
        /// Both fields start as null, so a new property reads as null through Value and as false
        /// through AsBoolean.
        /// </summary>
        private bool? _oldValue = null;
        private bool? _newValue = null;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ResetInternal()
        {
            // Only the pending value is dropped; the committed value remains.
            _newValue = null;
        }

        /// <summary>
        /// Post has nothing to do for this property and is left empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Post()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void CommitInternal()
        {
            base.CommitInternal();
            // After a commit both fields hold the same value. For example, after setting true and
            // committing, OldValue is true.
            _oldValue = _newValue;
        }
    }
}
