/*
 * Lists one object's events. GetDataSource queries Security.ObjectEvents for the ObjectID
 * parameter over the full system date range. Without that parameter it returns null.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    public class EventsGridSubForm : EventsGridForm
    {
        public EventsGridSubForm()
            : base()
        {

        }

        public EventsGridSubForm(IExtensibleApplication app)
            : base(app)
        {

        }

        protected override BizObjectList GetDataSource()
        {
            if (FormParams.NotAssigned("ObjectID"))
                return null;

			return this.DataApplication.Security.ObjectEvents(
				FormParams["ObjectID"].AsLongInt, 
				SystemConst.DateTime.MinValue, 
				SystemConst.DateTime.MaxValue);
        }
    }

}
