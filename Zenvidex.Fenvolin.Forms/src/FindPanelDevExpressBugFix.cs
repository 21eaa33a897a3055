/*
 * Scope around adding a node to a tree whose find panel filters its rows: a new node matches no
 * find text, so while the scope lasts the find panel only searches, and on leaving it filters
 * again as before.
 */
using System;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    public static class FindPanelDevExpressBugFix
    {
        public static IDisposable Enter(IDataControl control)
        {
            return new Scope(control?.Options);
        }

        private sealed class Scope : IDisposable
        {
            private readonly IDataOptions _options;
            private readonly DataFindBehavior _behavior;

            public Scope(IDataOptions options)
            {
                if (options == null || !options.SupportsFindPanel)
                    return;
                _options = options;
                _behavior = options.FindBehavior;
                options.FindBehavior = DataFindBehavior.Search;
            }

            public void Dispose()
            {
                if (_options != null)
                    _options.FindBehavior = _behavior;
            }
        }
    }
}
