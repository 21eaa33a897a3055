/*
 * Identity key field definition that also records a generator name taken from a Generator
 * attribute. PreprocessAttributes resets the name to GeneratorAttribute.DefaultValue, and
 * ProcessAttribute replaces it when that attribute is met, passing every other attribute to the
 * base class.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {

    [ComVisible(false)]
    public class IdentityFieldPropertyDef : IdFieldPropertyDef {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdentityFieldPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic){
        }

        private string _generator;

        public string Generator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _generator;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes() {
            base.PreprocessAttributes();
            _generator = GeneratorAttribute.DefaultValue;
        }

        /// <summary>
        /// When several Generator attributes are processed, the last one wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute) {
            if (attr.ID == CustomAttributeID.Generator) {
                _generator = ((GeneratorAttribute)attr).Generator;
                return;
            }
            base.ProcessAttribute(attr, classAttribute);
        }

    }

}
