/*
 * Holds a nullable yes/no field value and exposes it both as bool and as text. A stored value is
 * parsed by comparing its text with the text of true, ignoring case, and null or DBNull leaves it
 * empty. Reading uses the edited value while modified and otherwise converts the old value; a null
 * value reads as false throughout.
 */
namespace Zenvidex.Fenvolin.Data
{
    using Zenvidex.Fenvolin.Tools;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [AllowFiltering(true), PropertyDefType(typeof(BoolFieldPropertyDef)), ComVisible(false), PropertyDataType(PropertyType.Boolean)]
    public class BoolFieldProperty : FieldProperty
    {
        private bool? _value;
        private bool _nullable = true;

        /// <summary>A property that is not nullable stores false where null is set.</summary>
        internal void SetNullable(bool nullable)
        {
            _nullable = nullable;
        }

        public BoolFieldProperty(BizObject item) : base(item)
        {
            this._value = true;
        }

        public static implicit operator bool(BoolFieldProperty obj)
        {
            if (obj == null)
            {
                throw new InvalidCastException();
            }
            return obj.AsBoolean;
        }

        protected override object InternalGetValue()
        {
            return this._value;
        }

        /// <summary>
        /// A non-null value becomes true only if its string form equals "True", ignoring case. For
        /// example, 1 or "yes" become false, while "TRUE" becomes true.
        /// </summary>
        protected override void InternalSetValue(object value)
        {
            if ((value == null) || (value == DBNull.Value))
            {
                this._value = _nullable ? null : (bool?)false;

            }
            else
            {
                this._value = new bool?(string.Compare(true.ToString(), value.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0);
            }
        }

        /// <summary>
        /// Reset leaves false rather than null, so IsNull is false afterwards.
        /// </summary>
        protected override void ResetInternal()
        {
            this._value = new bool?(false);
        }

        /// <summary>
        /// Null reads as false. An unmodified property converts OldValue through Converter, and a
        /// null old value also gives false.
        /// </summary>
        public override bool AsBoolean
        {
            get
            {
                if (base.IsNull)
                {
                    return false;
                }
                if (base.Modified)
                {
                    return this._value.Value;
                }
                if (base.OldValue == null)
                {
                    return false;
                }
                return Converter.ToBoolean(base.OldValue);
            }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Binding sees a plain bool, so a null value binds as false.
        /// </summary>
        protected internal override object BindingValue
        {
            get
            {
                return this.AsBoolean;
            }
        }

        /// <summary>
        /// Text is exactly "True" or "False". The setter accepts only those two strings,
        /// case-sensitively, and throws NotSupportedException for anything else, including
        /// lowercase text or null.
        /// </summary>
        public override string AsString
        {
            get
            {
                if (!this.AsBoolean)
                {
                    return false.ToString();
                }
                return true.ToString();
            }
            set
            {
                if ((value != true.ToString()) && (value != false.ToString()))
                {
                    throw new NotSupportedException();
                }
                this.AsBoolean = value == true.ToString();
            }
        }

        public override PropertyType PropType
        {
            get
            {
                return PropertyType.Boolean;
            }
        }

        /// <summary>
        /// Runs Validate first, then reports whether no value is held.
        /// </summary>
        public override bool IsNull
        {
            get
            {
                this.Validate();
                return !this._value.HasValue;
            }
        }
    }
}
