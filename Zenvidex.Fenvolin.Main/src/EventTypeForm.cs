/*
 * Declares the event-type detail form. Its attributes bind it to the event-type object type, take
 * a long-integer ID parameter and name EventTypesGridForm as its master.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_LangId_EventType")]
    [DetailFormParameter("ID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventType")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventType32")]
    [MasterForm(typeof(EventTypesGridForm))]
    [ObjectType(SystemObjectTypes.EventTypes)]
    [DetailForm()]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    public class EventTypeForm : EventTypesForm
    {
        public EventTypeForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }
}
