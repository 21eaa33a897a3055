/*
 * Builds the list's queries: messages joined to their attachments and folders, selected by the
 * ObjectID parameter, plus a refresh query filtered by a LastID parameter on message ID. The
 * refresh query is cloned before the ObjectID filter is added.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main.Messaging
{
    [Caption("Vogbit_Main_Messages")]
    [Param("ObjectID", ParamType.Integer, -1, PropertyRole.Default)]
    public class ObjectMessages : DataObjectList<ObjectMessage>
    {
        public ObjectMessages(Application app, object owner)
        {
            this.SetCreateParams(app, owner);
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery sq = SqlQuery.CreateSelectQuery();

            //--------  Query definition
            QB.Schema.Views.Messages msgs = sq.From.AddView<QB.Schema.Views.Messages>("Messages");
            QB.Schema.Views.MessageAttachments msgAtts = sq.From.AddView<QB.Schema.Views.MessageAttachments>();
            QB.Schema.Views.MessageFolders msgFolders = sq.From.AddView<QB.Schema.Views.MessageFolders>();
            // Inner joins leave out messages that have no attachment row or no matching folder.
            sq.Joins.Add(msgs.InnerJoin(msgAtts, new Condition().EqualTo(msgs.InternalID, msgAtts.InternalMessageID)).
                InnerJoin(msgFolders, new Condition().EqualTo(msgFolders.ID, msgs.FolderID)));

            sq.Columns.Add(msgAtts.ObjectID);
            sq.Columns.AddAllColumns(msgs);
            sq.Columns.Add(msgFolders.Name, "FolderName");
            
            //--------   Refresh

            this.RefreshSqlQuery = ((SqlQuery)sq).Clone();
            sq.Where.EqualTo(msgAtts.ObjectID, sq.Parameters.Add("ObjectID", PropertyType.Integer));
            this.SelectSqlQuery = (SqlQuery)sq;

            SelectQuery maxdate = this.RefreshSqlQuery.FirstQuery;
            // Finds the messages view by the system name it was added under, so the LastID filter
            // targets the clone's own view.
            maxdate.Where.EqualTo((maxdate.From["Messages"] as QB.Schema.Views.Messages).ID, maxdate.Parameters.Add("LastID", PropertyType.Integer));
        }
    }
}
