/*
 * Plug-in form for recipients, whose master form, as the attribute gives it, is
 * MessageRecipientsGridForm. When the detail forms are initialized, it adds
 * MessageRecipientEditForm after the base forms and registers it by its full type name string
 * instead of by its Type.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main {
    [CaptionAttribute("Fenvolin_Main_Recipients")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageRecipient")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageRecipient32")]
    [MasterForm(typeof(MessageRecipientsGridForm))]
    public class MessageRecipientsForm : PlugInForm
    {

        public MessageRecipientsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            AddDetailForm(typeof(MessageRecipientEditForm).ToString());
        }

    }

}
