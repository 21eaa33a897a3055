/*
 * Lists one employee's activity events in a grid. GetDataSource fetches them through
 * Security.EmployeeEvents using the UserId form parameter. InitializeColumns appends
 * employee-specific columns and opens EventEditForm for a row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;


namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Forms_EmployeeEventsForm_Activity")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Hand")]
    public class EmployeeEventsGridForm : ObjectEventsGridForm
    {
        public EmployeeEventsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // Base columns come first, and the columns below are appended after them in the order
            // they are added.
            base.InitializeColumns(bizObjectList);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["EmployeeName"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Caption"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["CustomerNames"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["ObjectNames"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["Description"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["IP"]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs["MAC"]);
            this.EditFormType = typeof(EventEditForm);
        }
        
        protected override BizObjectList GetDataSource()
        {
            // With no UserId parameter, null is returned rather than an empty list.
            if (FormParams.NotAssigned("UserId"))
                return null;

            // The minimum and maximum system dates span the whole range, so every event of this
            // user is returned unfiltered.
            return this.DataApplication.Security.EmployeeEvents(
                FormParams["UserId"].AsLongInt, 
                SystemConst.DateTime.MinValue, 
                SystemConst.DateTime.MaxValue);
        }
    }
}
