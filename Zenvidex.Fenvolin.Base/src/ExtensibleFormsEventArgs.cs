/*
 * Abstract event data for form extension events; besides the kind, the form parameters and the
 * Processed flag, its PlugInForm is writable, so a handler can set the form.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;

    public abstract class ExtensibleFormsEventArgs : EventArgs
    {
        public abstract ExtensibleFormsEventType EventType { get; }
        public abstract IPlugInFormParams FormParams { get; }
        public abstract IPlugInForm PlugInForm { get; set; }
        public abstract bool Processed { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExtensibleFormsEventArgs()
        {
        }
    }
}
