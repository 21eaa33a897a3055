/*
 * Composes the events screen: EventsGridForm is the master list, and three detail forms show
 * history, participants and sessions for the selected event. Each detail's existing mappings are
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
            IPlugInDetailForm plugInDetailForm = base.AddDetailForm(typeof(EventHistoryGridForm).ToString());
            // Clearing first leaves only the pair added next to link master and detail.
            plugInDetailForm.Mappings.Clear();
            plugInDetailForm.Mappings.Add("ID", "ID");
            IPlugInDetailForm plugInDetailForm2 = base.AddDetailForm(typeof(EventParticipantsForm).ToString());
            plugInDetailForm2.Mappings.Clear();
            plugInDetailForm2.Mappings.Add("ID", "Event");
            IPlugInDetailForm plugInDetailForm3 = base.AddDetailForm(typeof(EventSessionsForm).ToString());
            plugInDetailForm3.Mappings.Clear();
            // Sessions pair Owner with ID, and EventSessionsForm loads its data from its ID
            // parameter.
            plugInDetailForm3.Mappings.Add("Owner", "ID");
        }
    }
}
