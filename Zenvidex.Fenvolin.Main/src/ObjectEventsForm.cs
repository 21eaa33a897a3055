/*
 * Builds the events window for one object as a set of linked detail views. It shows the object's
 * events in ObjectEventsGridForm and the objects touched by each event in EventDetailsGridForm. It
 * also adds a link back to this same window type.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event")]
    [Caption("Fenvolin_Forms_ObjectEventsForm_Events")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event32")]
    [DetailFormParameter("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [DetailForm]
    [MasterForm(typeof(ObjectEventsGridForm))]
    public class ObjectEventsForm : PlugInForm
    {
        public ObjectEventsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm form = this.AddDetailForm(typeof(ObjectEventsGridForm).ToString());
            // Default mappings are cleared so that only the parameter mapped on the next line
            // reaches the events grid.
            form.Mappings.Clear();
            form.Mappings.Add("ObjectID", "ObjectID");

            IPlugInDetailForm dForm = this.AddDetailForm(typeof(EventDetailsGridForm).ToString());
            dForm.Mappings.Clear();
            // The EventID value is mapped to ObjectID, so the second grid is keyed by the selected
            // event rather than the object.
            dForm.Mappings.Add("EventID", "ObjectID");

            // Adding this form again, at the start of a new group, separates it from the two
            // grids.
            this.AddDetailForm(typeof(ObjectEventsForm).ToString()).BeginGroup = true;
        }
    } 
}
