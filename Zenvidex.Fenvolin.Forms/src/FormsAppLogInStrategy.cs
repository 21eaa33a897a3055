/*
 * Adapts the sign-in flow to the desktop window. When an attempt starts, it shows status text and
 * the wait cursor. When the attempt ends, in success or failure, it clears the cursor and shows a
 * matching status. While an update runs, it sets IsExitForced on the main form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms {
    sealed class FormsAppLogInStrategy : LogInStrategy {
        readonly IExtensibleApplication _extApp;
        public FormsAppLogInStrategy(IExtensibleApplication extApp) : base(extApp.Application) {
            _extApp = extApp;
        }
        protected override void Connecting() {
            base.Connecting();
            ExtApp.SetStatusText(CtlTranslate.jaF3pdf1(27758));
            ExtApp.SetWaitCursor(true);
        }
        public IExtensibleApplication ExtApp =>
            _extApp;
        protected override void Connected() {
            base.Connected();
            ExtApp.SetWaitCursor(false);
            ExtApp.SetStatusText(CtlTranslate.jaF3pdf1(27846));
        }
        protected override void Disconnected() {
            base.Disconnected();
            ExtApp.SetWaitCursor(false);
            ExtApp.SetStatusText(CtlTranslate.jaF3pdf1(27896));
        }
        /// <summary>
        /// Set before LoginUpdate runs, and cleared again by AfterUpdate even when the update
        /// throws.
        /// </summary>
        protected override void BeforeUpdate() {
            ((MainForm)((IExtensibleForms)ExtApp).MainForm).IsExitForced = true;
        }
        protected override void AfterUpdate() {
            ((MainForm)((IExtensibleForms)ExtApp).MainForm).IsExitForced = false;
        }
    }
}
