/*
 * Exception for a language string that is not found, derived from ApplicationException; with only
 * a protected serialization constructor, an instance can come only from deserialization or from a
 * derived class.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class LanguageStringNotFoundException : ApplicationException
    {
        public LanguageStringNotFoundException()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected LanguageStringNotFoundException(
          SerializationInfo info,
          StreamingContext context)
          : base(info, context)
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }
    }
}
