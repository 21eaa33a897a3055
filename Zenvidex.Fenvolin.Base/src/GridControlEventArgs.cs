/*
 * Abstract base for grid control event data; each subclass states which GridControlEventType it
 * carries, and only subclasses can construct it.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;

    public abstract class GridControlEventArgs : EventArgs
    {
        public abstract GridControlEventType EventType { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected GridControlEventArgs()
        {
        }
    }
}
