/*
 * Lists the events of one session as a grid of caption columns, loaded from the SessionID form
 * parameter that SessionsForm maps in from its master row.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;

  [Caption("Fenvolin_SessionEventsForm_Events"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Hand")]
  public class SessionEventsGridForm : ObjectEventsGridForm
  {
    public SessionEventsGridForm(IExtensibleApplication app) : base(app)
    {
      // Rows are opened in the ObjectEvents form.
      base.EditFormType = typeof(ObjectEventsForm);
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      // These caption columns are appended after whatever columns the base form defines.
      base.DataControl.Columns.Add(bizObjectList.PropertyDefs["ObjectTypeName"]);
      base.DataControl.Columns.Add(bizObjectList.PropertyDefs["ObjectCaption"]);
      base.DataControl.Columns.Add(bizObjectList.PropertyDefs["SenderCaption"]);
      base.DataControl.Columns.Add(bizObjectList.PropertyDefs["ReceiverCaption"]);
      base.DataControl.Columns.Add(bizObjectList.PropertyDefs["EventTypeNotation"]);
    }

    protected override BizObjectList GetDataSource()
    {
      // Without a SessionID there is no list, so the grid stays empty.
      if (base.FormParams.NotAssigned("SessionID"))
      {
        return null;
      }
      return base.DataApplication.Security.SessionEvents(base.FormParams["SessionID"].AsLongInt);
    }
  }
}
