/*
 * Event data for ActionUpdate, exposing the action being refreshed; Action.Update disposes it
 * after the handlers run, which clears the reference.
 */
using System;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    public sealed class ActionUpdateEventArgsObject : ActionUpdateEventArgs, IDisposable
    {
        private Action _action;

        public ActionUpdateEventArgsObject(Action action)
        {
            _action = action;
        }

        public override IAction Action => _action;

        public void Dispose()
        {
            _action = null;
        }
    }
}
