/*
 * Settings error type derived from ApplicationException, offering the four usual exception
 * constructors.
 */
namespace Zenvidex.Fenvolin.Base.Settings
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    public class SettingsException : ApplicationException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsException(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Restores the state that the base class keeps in SerializationInfo; this class adds no
        /// fields of its own, so nothing further is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SettingsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
