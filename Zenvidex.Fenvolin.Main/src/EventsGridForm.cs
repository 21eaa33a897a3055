/*
 * The master list of the events screen: every recorded event over the whole system date range,
 * with the date, type, employee, object and host of each. The object, session and employee event
 * lists derive from it and narrow the data source.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Forms_ObjectEventsForm_Events")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event")]
    public class EventsGridForm : DataViewForm
    {
        public EventsGridForm()
        {
        }

        public EventsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            EditFormType = typeof(EventEditForm);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["Date"]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["EventTypeNotation"]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["EmployeeName"]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["ObjectTypeName"]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["HostName"]);
        }

        protected override BizObjectList GetDataSource()
        {
            return DataApplication.Security.Events(SystemConst.DateTime.MinValue, SystemConst.DateTime.MaxValue);
        }
    }
}
