/*
 * Declares the message detail view reached from a single object's message grid, keyed by a
 * large-integer ObjectID parameter. It registers the same three detail forms as the single-message
 * view. The editor and the attachment list each receive the selected message's ID, and history is
 * added last in a separate group.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main.Messaging;

namespace Zenvidex.Fenvolin.Main
{
    [DetailForm, Caption("Fenvolin_Main_Messages"),
    DetailFormParameter("ObjectID", PropertyType.LongInt),
    MasterForm(typeof(ObjectMessagesGridForm)),IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message"),
    LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Message32")]
    public class ObjectMessagesForm : PlugInForm
    {
        public ObjectMessagesForm(IExtensibleApplication app) : base(app)
        { }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm messageEditForm;

            // Both mapped forms get ID to ID, not ObjectID, so they follow the selected message
            // rather than the owning object.
            messageEditForm = AddDetailForm(typeof(MessageEditForm).ToString());
            messageEditForm.Mappings.Clear();
            messageEditForm.Mappings.Add(SR.ID, SR.ID);

            IPlugInDetailForm attachmentsForm;

            attachmentsForm = AddDetailForm(typeof(MessageAttachmentsGridForm).ToString());
            attachmentsForm.Mappings.Clear();
            attachmentsForm.Mappings.Add(SR.ID, SR.ID);

            IPlugInDetailForm historyForm;
            historyForm = AddDetailForm(typeof(ObjectEventsGridForm).ToString());
            // No mappings are set for history, so it keeps whatever defaults AddDetailForm gives
            // it.
            historyForm.BeginGroup = true;

        }
    }
}
