/*
 * Event detail form, opened from SessionEventsGridForm, that attaches two detail grids below it:
 * one for user sessions and one for the event's detail rows.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [CaptionAttribute("Fenvolin_Forms_ObjectEventsForm_Events"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event32")]
  [MasterForm(typeof(SessionEventsGridForm))]
  public class SessionEventsForm : PlugInForm
  {
    public SessionEventsForm(IExtensibleApplication app)
      : base(app)
    {
    }

    protected override void InitDetailForms()
    {
      base.InitDetailForms();
      AddDetailForm(typeof(SessionsGridForm).ToString());
      // The event details grid's mappings are cleared and replaced so the master's ID reaches it as
      // ObjectID, the parameter it loads its rows from, as in EventsForm.
      IPlugInDetailForm f = AddDetailForm(typeof(EventDetailsGridForm).ToString());
      f.Mappings.Clear();
      f.Mappings.Add("ID", "ObjectID");
    }
  }
}
