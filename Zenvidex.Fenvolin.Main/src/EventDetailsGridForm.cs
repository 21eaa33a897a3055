/*
 * Shows the detail rows recorded for one event in a banded grid and compares each row's revision
 * at the time of the event with the object's current revision. GetDataSource loads the rows using
 * the ObjectID form parameter. InitializeColumns places them into three bands. The cell handler
 * then bolds every cell of a row whose revision has changed since the event.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using System.Drawing;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Forms_EventXmlData_EventXMLData")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventData32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "EventData")]
    [DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]

    public class EventDetailsGridForm : DataViewForm
    {
        public EventDetailsGridForm(IExtensibleApplication app)
            : base(app)
        { }

        private Font fontBase;
        private Font fontBold;
        private Font fontRegular;

        private Font GetStyledFont(Font baseFont, FontStyle style)
        {
            if (fontBase == null || !fontBase.Equals(baseFont))
            {
                fontBase = (Font)baseFont.Clone();
                fontBold = new Font(baseFont, FontStyle.Bold);
                fontRegular = new Font(baseFont, FontStyle.Regular);
            }
            return style == FontStyle.Bold ? fontBold : fontRegular;
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            // Removing the add and delete commands leaves the toolbar with no way to add or remove
            // event detail rows.
            this.BarCommands.RemoveCommand(Constants.GridViewAddItem);
            this.BarCommands.RemoveCommand(Constants.GridViewDeleteItem);
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Revision, CreatedTime and Creator columns appear twice under the same names: once
            // from the recorded properties and once from the Current* properties. Only their band
            // tells the two sets apart.
            PropertyDefList defs = bizObjectList.PropertyDefs;
            ((IBandedGridControl)this.DataControl).AddBand(Constants.ObjectName, defs["NewObjectName"].Caption).
                        AddColumn(defs["NewObjectName"], "ObjectName").
                    AddBand(Constants.Revision, SR.Revision).
                        AddColumn(defs[Constants.Revision], "Revision").
                        AddColumn(defs[Constants.CreatedTime], "CreatedTime").
                        AddColumn(defs[Constants.Creator], "Creator").
                    AddBand("CurrentRevision", "Current revision").
                        AddColumn(defs["CurrentRevision"], "Revision").
                        AddColumn(defs["CurrentCreatedTime"], "CreatedTime").
                        AddColumn(defs["CurrentCreator"], "Creator");
        }

        protected override BizObjectList GetDataSource()
        {
            // When no ObjectID parameter is set, null is returned and no query runs.
            if (FormParams.NotAssigned(Constants.ObjectID))
                return null;
            return DataApplication.Security.EventDetails(FormParams[Constants.ObjectID].AsLongInt);
        }

        protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
        {
            base.DataControl_GetCellParams(sender, e);
            if (e.Property != null)
            {
                // The owner is the whole row, so every cell in a row gets the same style. For
                // example, a recorded Revision of 3 with a CurrentRevision of 5 gives bold, while
                // 3 and 3 give regular.
                Boolean changedRev = !e.Property.Owner["CurrentRevision"].CompareValue(e.Property.Owner[Constants.Revision]);
                // set the font
                e.Font = GetStyledFont(e.Font, changedRev ? FontStyle.Bold : FontStyle.Regular);
                // Marking the event handled makes the font chosen here the one used for the cell.
                e.Handled = true;
            }
        }
    }
}
