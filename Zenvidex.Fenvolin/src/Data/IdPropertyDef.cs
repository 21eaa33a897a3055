/*
 * Defines an identifier property that records which kind of system object it points to.
 * PreprocessAttributes sets the attribute default, ProcessAttribute takes the value from an
 * ObjectType attribute, and any other attribute goes to the base class.
 */
using System.Runtime.CompilerServices;
namespace Zenvidex.Fenvolin.Data
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class IdPropertyDef : CustomPropertyDef, IIdPropertyDef
    {
        private SystemObjectTypes _objectType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdPropertyDef(PropertyDefList owner, bool isDynamic) :
            base(owner, isDynamic)
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }

        public SystemObjectTypes ObjectType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _objectType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Both checks run before the comparison, so they apply even when the new value
                // equals the current one.
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                if (_objectType != value)
                {
                    _objectType = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes()
        {
            base.PreprocessAttributes();
            // Sets the default first, so a definition with no ObjectType attribute keeps
            // ObjectTypeAttribute.DefaultValue.
            _objectType = ObjectTypeAttribute.DefaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
        {
            // An ObjectType attribute is consumed here and never reaches the base class; every
            // other attribute is handled by the base.
            if (attr.ID == CustomAttributeID.ObjectType)
            {
                _objectType = ((ObjectTypeAttribute)attr).ObjectType;
            }
            else
            {
                base.ProcessAttribute(attr, classAttribute);
            }
        }
    }
}
