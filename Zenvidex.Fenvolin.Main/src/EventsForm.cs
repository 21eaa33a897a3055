/*
 * Composes the events screen: EventsGridForm is the master list, and two detail forms show
 * history and sessions for the selected event. Each detail's existing mappings are
 * cleared and replaced with a single field pair.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event")]
    [Caption("Fenvolin_Forms_ObjectEventsForm_Events")]
    [MainForm]
    [MasterForm(typeof(EventsGridForm))]
    public class EventsForm : PlugInForm
    {
        public EventsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm plugInDetailForm = base.AddDetailForm(typeof(EventDetailsGridForm).ToString());
            // Clearing first leaves only the pair added next to link master and detail.
            plugInDetailForm.Mappings.Clear();
            plugInDetailForm.Mappings.Add("ID", "ObjectID");
            IPlugInDetailForm sessionsDetailForm = base.AddDetailForm(typeof(EventSessionsForm).ToString());
            sessionsDetailForm.Mappings.Clear();
            // Sessions pair the event's SessionID with ID, and EventSessionsForm loads its data from
            // its ID parameter.
            sessionsDetailForm.Mappings.Add("SessionID", "ID");
        }
    }
}
