/*
 * Lists the sessions for one event by loading, through Security.GetSessionByID, the data for the
 * ID form parameter; with no ID it supplies no data source, and the grid behaviour comes from
 * SessionsGridForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_EventSessionsForm_Sessions")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Hand")]
    public class EventSessionsForm : SessionsGridForm
    {
        public EventSessionsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override BizObjectList GetDataSource()
        {
            if (base.FormParams.NotAssigned("ID"))
            {
                return null;
            }
            return base.DataApplication.Security.GetSessionByID(base.FormParams["ID"].AsLongInt);
        }
    }
}
