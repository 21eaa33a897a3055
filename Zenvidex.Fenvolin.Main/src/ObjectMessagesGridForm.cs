/*
 * Shows, as a grid, the messages attached to the object named by the ObjectID form parameter.
 * GetDataSource builds the list through MessagingSystem.ObjectMessages. InitializeColumns then
 * adds five fixed columns and chooses the form that opens a row.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main.Messaging;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView),IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Drafts")]
    [Caption("Fenvolin_Main_Messages")]
    public class ObjectMessagesGridForm : DataViewForm 
    {
        public ObjectMessagesGridForm(IExtensibleApplication app)
            : base(app)
        {}

        /// <summary>
        /// Returns null until ObjectID is assigned, so no list is built for a missing object. For
        /// example, ObjectID 42 yields the messages of object 42.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            if (FormParams.NotAssigned(SR.ObjectID))
            {
                return null;
            }
            return MessagingSystem.ObjectMessages(DataApplication,
                FormParams[SR.ObjectID].AsLongInt);
            
        }

        protected override void InitializeColumns(Data.BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // The columns show, in this order: creator, creation date, subject, send flag and
            // object name.
            DataControl.Columns.Add(bizObjectList.PropertyDefs[SR.CreatedBy]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[SR.CreatedDate]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[SR.Subject]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[SR.IsSend]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[SR.ObjectName]);
            // Opening a row brings up the message's form.
            EditFormType = typeof(MessageForm);
        }
    }
}
