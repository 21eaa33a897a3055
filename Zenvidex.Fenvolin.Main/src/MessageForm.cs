/*
 * Declares the detail view for a single message, which takes a large-integer ID parameter and has
 * MessagesGridForm as its master. When its detail forms are set up, the message editor and the
 * attachment list are each bound to the same ID, and the history form is added last. The history
 * form keeps its default mappings and opens a new group.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_Message"),
    DetailFormParameter("ID", PropertyType.LongInt), 
    MasterForm(typeof(MessagesGridForm)),IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message"),
    LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message32")]
    public class MessageForm : PlugInForm
    {
        public MessageForm(IExtensibleApplication app) : base(app)
        { }

        /// <summary>
        /// Runs base setup first, then adds the detail forms; the order they are added here is the
        /// order they are registered.
        /// </summary>
        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm messageEditForm;
   
            messageEditForm = AddDetailForm(typeof(MessageEditForm).ToString());
            // Clears the default mappings, so ID is the only value passed from this form to the
            // editor.
            messageEditForm.Mappings.Clear();
            messageEditForm.Mappings.Add(SR.ID, SR.ID);

            IPlugInDetailForm attachmentsForm;

            attachmentsForm = AddDetailForm(typeof(MessageAttachmentsGridForm).ToString());
            attachmentsForm.Mappings.Clear();
            attachmentsForm.Mappings.Add(SR.ID, SR.ID);

            IPlugInDetailForm historyForm;
            // History keeps the default mappings; setting BeginGroup separates it from the two
            // ID-bound forms.
            historyForm = AddDetailForm(typeof(ObjectEventsGridForm).ToString());
            historyForm.BeginGroup = true;
            
        }
    }
}
