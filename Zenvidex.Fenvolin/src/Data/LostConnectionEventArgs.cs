/*
 * Carries the reaction to a lost connection from the code raising the event to its handlers. It
 * starts as Disconnect, and a handler may overwrite Action for the raiser to read afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    public sealed class LostConnectionEventArgs : System.EventArgs
    {
        private LostConnectionAction _action;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LostConnectionEventArgs()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            Action = LostConnectionAction.Disconnect;
        }

        public LostConnectionAction Action
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _action;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _action = value;
            }
        }
    }
}
