/*
 * Wraps one event raised by a data control: its kind, the item current when it fired, and the
 * underlying EventArgs it came from. All three are fixed at construction.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;

    public class DataControlEventArgs : EventArgs
    {
        private readonly DataControlEventType _eventType;
        private readonly EventArgs _eventArgs;
        private readonly BizObject _currentItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataControlEventArgs(DataControlEventType eventType, BizObject currentItem, EventArgs e)
        {
            _eventType = eventType;
            _currentItem = currentItem;
            _eventArgs = e;
        }

        /// <summary>
        /// Virtual so that a subclass can report its own kind; the base returns the value given to
        /// the constructor.
        /// </summary>
        public virtual DataControlEventType EventType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eventType; }
        }

        public EventArgs EventArgs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eventArgs; }
        }

        public BizObject CurrentItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentItem; }
        }
    }
}
