/*
 * Exception for a language that has not been initialized, derived from ApplicationException; its
 * sole constructor is the protected serialization one, so instances come only from deserialization
 * or from a derived class's constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Класс исключения "Язык не инициализирован".
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class LanguageNotInitializedException : ApplicationException
    {
        public LanguageNotInitializedException()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected LanguageNotInitializedException(
          SerializationInfo info,
          StreamingContext context)
          : base(info, context)
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }
    }
}
