/*
 * Base class for properties derived from other properties. When the definition's Calculated flag
 * is set, reads raise a Calculating event through PropertyEventHandler and return the value the
 * handler leaves in the event arguments. Writes then throw NotSupportedException, and editing is
 * reported as not allowed. When the flag is clear, this class stores nothing itself, and
 * subclasses such as BoolProperty keep the value.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.Tools;

    /// <summary>
    /// Базовый класс для свойств зависимых от других свойств. <br></br>
    /// <i><img src="BProp.bmp" alt="Data object property iconic representation"/></i>
    /// </summary>
    [PropertyDefType(typeof(CustomPropertyDef))]
    [PropertyDataType(PropertyType.Text)]
    [AllowFiltering(true)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class CustomProperty : Property
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected CustomProperty(BizObject owner) : base(owner)
        {
        }

        /// <summary>
        /// Casts the inherited PropertyDef, assuming it is a CustomPropertyDef as the
        /// PropertyDefType attribute declares.
        /// </summary>
        protected CustomPropertyDef CustomPropertyDef => (CustomPropertyDef)PropertyDef;

        protected bool Calculated => CustomPropertyDef.Calculated;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override object InternalGetValue()
        {
            // When the property is not calculated, or when no handler is attached, the result is
            // null.
            if (Calculated && (PropertyEventHandler != null))
            {
                var handlerArgs = new PropertyEventArgs(PropertyEventType.Calculating, null, true);
                PropertyEventHandler(this, handlerArgs);
                // The handler supplies the value through handlerArgs.Value, and the read returns
                // exactly that.
                return handlerArgs.Value;
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            // BoolProperty calls this first, so the exception stops a calculated write before any
            // stored value changes.
            if (Calculated)
                throw new NotSupportedException();
        }

        protected override bool InternalAllowEdit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Calculated properties are never editable; all others follow the base rule.
                if (Calculated)
                    return false;
                else
                    return base.InternalAllowEdit;
            }
        }
    }
}
