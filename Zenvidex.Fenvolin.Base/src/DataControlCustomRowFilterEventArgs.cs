/*
 * Carries one row through a custom row filter: a handler reads CurrentRow, then sets Visible to
 * keep or hide the row and Handled to claim the decision.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;

    public sealed class DataControlCustomRowFilterEventArgs : EventArgs
    {
        private readonly BizObject _currentRow;
        private bool _visible;
        private bool _handled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataControlCustomRowFilterEventArgs(BizObject currentRow)
        {
            _currentRow = currentRow;
            // Rows stay shown unless a handler says otherwise, and Handled starts false, so an
            // untouched instance reports a visible row that no handler has decided on.
            Visible = true;
            Handled = false;
        }

        public BizObject CurrentRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentRow; }
        }

        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _visible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _visible = value; }
        }

        public bool Handled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _handled; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handled = value; }
        }
    }
}
