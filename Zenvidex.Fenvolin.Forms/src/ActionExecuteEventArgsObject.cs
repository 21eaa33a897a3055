/*
 * Event data for ActionExecute, carrying the action and the component that started it, and
 * exposing that component as a Control when it is one. Action.Execute disposes the object once the
 * handlers return, and disposal clears all three references.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    public sealed class ActionExecuteEventArgsObject : ActionExecuteEventArgs, IDisposable
    {
        private Action _action;
        private Component _component;
        private Control _control;

        public ActionExecuteEventArgsObject(Action action, Component component)
        {
            _action = action;
            _component = component;
            // ClickControl is null for components that are not controls, such as ToolStrip items.
            _control = component as Control;
        }

        public override IAction Action => _action;

        public override Control ClickControl => _control;

        public override Component ClickComponent => _component;

        public void Dispose()
        {
            _action = null;
            _control = null;
            _component = null;
        }
    }
}
