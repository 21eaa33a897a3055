/*
 * Read-only date field whose Value changes source depending on another property of the owner.
 * While the owner's property named by the translated text is non-null, the internal value is
 * returned directly; otherwise the base Value is returned. Assignment always throws.
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    public sealed class FileDateFieldProperty : DateTimeFieldProperty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileDateFieldProperty(BizObject item) : base(item)
        {
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!this.Owner[Translator.Translate(38078)].IsNull)
                {
                    return this.InternalGetValue();
                }

                return base.Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                throw new NotSupportedException();
            }
        }
    }
}
