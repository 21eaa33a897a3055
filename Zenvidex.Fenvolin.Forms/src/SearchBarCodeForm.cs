/*
 * Looks up the barcode typed in the text box and gets an object id from the data layer. A positive
 * id opens the equipment form as a modal dialog with that id passed as "Id"; otherwise a message
 * is shown. The search action is enabled only while the box has text, and Enter runs the same
 * action as the button.
 */
using System;
using Zenvidex.Fenvolin.Base;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms
{
    [global::Zenvidex.Fenvolin.Data.Caption("Fenvolin_Forms_LangId_SearchByBarCode")]
    [MainForm]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SearchByBarCode")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SearchByBarCode32")]
    public partial class SearchBarCodeForm : BaseForm
    {
        public SearchBarCodeForm()
        {
            InitializeComponent();
            // Adding the action list to the form's container disposes it with the form; clipboard
            // support is then attached to the list.
            this.components.Add(this.actionList1);
            ClipboardActions.AddClipboardSupport(this.actionList1);
        }

        public SearchBarCodeForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            this.components.Add(this.actionList1);
            ClipboardActions.AddClipboardSupport(this.actionList1);
            ((IPlugInForm)this).Buttons = PlugInFormButtons.OK | PlugInFormButtons.Cancel;
        }

        protected override void UpdateFormView()
        {
            base.UpdateFormView();
            IDisplaySession session = DisplaySession.Create();
            // Sizes pass through the session's Scale so spacing follows display scaling. The
            // button sits at the right edge and the text box fills the space left of it.
            this.txtSeach.Top = this.labelControl1.Top + session.Scale(16);
            this.btnSearch.Top = this.txtSeach.Top;
            this.btnSearch.Width = session.Scale(75);
            this.btnSearch.Height = this.txtSeach.Height;
            // Math.Max keeps Left and Width at least 1 when the client area is narrower than the
            // button plus its margins.
            this.btnSearch.Left = Math.Max(1, this.ClientSize.Width - this.btnSearch.Width - session.Scale(8));
            this.txtSeach.Width = Math.Max(1, this.btnSearch.Left - this.txtSeach.Left - session.Scale(4));
        }


        private void searchBtnAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = !string.IsNullOrEmpty(this.txtSeach.Text);
        }

        private void searchBtnAction_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            long id = DataApplication.General.GetObjectIdByBarCode(this.txtSeach.Text);
            // Only a positive id counts as a match; zero or a negative value goes to the not-found
            // message.
            if (id > 0)
            {
                IPlugInForm f = ExtensibleForms.GetNewForm(typeof(SingleItemForm).ToString());

                // A null form means none is registered under SingleItemForm's type name, which
                // shows a different message.
                if (f != null)
                {
                    PlugInFormParams p = new PlugInFormParams();
                    p["Id"].AsLongInt = id;
                    f.OpenForm(p);
                    f.ShowDialog();
                }
                else
                {
                    MessageBox.Show((string)(Translate)"找不到快速查看工具");
                }
                
            }
            else
            {
                MessageBox.Show((string)(Translate)"找不到对应的设备信息！");
            }
        }

        private void txtSeach_KeyUp(object sender, KeyEventArgs e)
        {
            // Alt+Enter and Shift+Enter are ignored, and Ctrl is not checked. Handled and
            // SuppressKeyPress are set before the search runs.
            if (e.KeyCode == Keys.Return && !e.Alt && !e.Shift)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                this.searchBtnAction.Execute();
            }
       }

    }
}
