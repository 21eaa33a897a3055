/*
 * Abstract event data for application extension events; subclasses supply the event kind, the form
 * parameters and a writable Processed flag that handlers set to report handling.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;

    public abstract class ExtensibleApplicationEventArgs : EventArgs
    {
        public abstract ExtensibleApplicationEventType EventType { get; }
        public abstract IPlugInFormParams FormParams { get; }
        public abstract bool Processed { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExtensibleApplicationEventArgs()
        {
        }
    }
}
