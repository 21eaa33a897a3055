/*
 * Lists every event recorded for one object, passing the widest date range so that no event is
 * filtered out by time. It adds comment, object name, revision and type columns, and it uses
 * ObjectEventsForm as the form opened when an event is edited.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Comment")]
    [Caption("Fenvolin_Forms_ObjectEventsForm_Events")]
    public class ObjectEventsGridForm : EventsGridSubForm
    {
        public ObjectEventsGridForm(IExtensibleApplication app)
            : base(app)
        { }

        /// <summary>
        /// The columns are added after the base set, so they appear after the columns the base
        /// creates.
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            //Edit Form
            this.EditFormType = typeof(ObjectEventsForm);
            // Columns
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Comment"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Revision"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["ObjectTypeName"]);
        }

        protected override BizObjectList GetDataSource()
        {
            // Without an ObjectID no query is made, and null is returned as the data source.
            if (FormParams.NotAssigned("ObjectID"))
                return null;
            long objectID = FormParams["ObjectID"].AsLongInt;
            // MinValue and MaxValue as the bounds make the date filter cover the whole range.
            return DataApplication.Security.ObjectEvents(objectID, SystemConst.DateTime.MinValue, SystemConst.DateTime.MaxValue);
        }
    }
}
