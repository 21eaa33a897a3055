/*
 * Swaps the current cursor for the length of a using block and restores the previous one when the
 * returned object is disposed. WaitCursor is the shortcut for the busy cursor.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    public static class CustomCursor {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDisposable Enter(Cursor newCursor) {
            return (IDisposable)new WaitSession(newCursor);
        }

        /// <summary>
        /// Enter boxes this struct to IDisposable. Nested scopes restore correctly only when
        /// disposed in reverse order.
        /// </summary>
        private readonly struct WaitSession : IDisposable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WaitSession(Cursor newCursor) {
                _oldCursor = Cursor.Current;
                Cursor.Current = newCursor;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose() {
                Cursor.Current = _oldCursor;
            }

            private readonly Cursor _oldCursor;
        }
    }

    public static class WaitCursor {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDisposable Enter() {
            return CustomCursor.Enter(Cursors.WaitCursor);
        }
    }
}
