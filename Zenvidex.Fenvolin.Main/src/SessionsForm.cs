/*
 * Main form for user sessions. SessionsGridForm is its master list, and the session's events and
 * the session form itself appear as detail views.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;

  [Caption("Fenvolin_Main_SessionsForm_Sessions"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Session32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Session"), MasterForm(typeof(SessionsGridForm)), MainForm]
  public class SessionsForm : PlugInForm
  {
    public SessionsForm(IExtensibleApplication app) : base(app)
    {
    }

    protected override void InitDetailForms()
    {
      base.InitDetailForms();
      IPlugInDetailForm form = base.AddDetailForm(typeof(SessionEventsGridForm).ToString());
      // The default mappings are cleared so that only SessionID is passed, which is the one
      // parameter SessionEventsGridForm reads.
      form.Mappings.Clear();
      form.Mappings.Add("SessionID", "SessionID");
      form = base.AddDetailForm(typeof(SessionsForm).ToString());
      form.BeginGroup = true;
    }
  }
}
