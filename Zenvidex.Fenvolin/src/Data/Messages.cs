/*
 * Lists the current user's internal messages, either one whole folder or a single message, as a
 * data object list. BuildQuery picks the mode from the ID parameter and reads from the Messages
 * view. Both modes always restrict rows to Application.CurrentUserId. Created sets the procedure
 * calls that insert, update and delete rows, and the query that refreshes one row. CanInsert and
 * CanDelete turn off adding and removing in single-message mode, so only a folder listing adds or
 * removes messages.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using System;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_Messages_Messages")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Param("Recursive", ParamType.Boolean, false)]
    [Param("ID", ParamType.LongInt, -1)]
    [Param("FolderID", ParamType.LongInt, -1)]
    public sealed partial class Messages : DataObjectList<Message>, IMessages, ICreateSingleObject
    {
        public PropertyDef ID
        {
            get { return PropertyDefs[ParamNames.ID]; }
        }

        public PropertyDef FolderID
        {
            get { return PropertyDefs[ParamNames.FolderID]; }
        }

        public PropertyDef SenderID
        {
            get { return PropertyDefs["SenderID"]; }
        }

        public PropertyDef SenderName
        {
            get { return PropertyDefs["SenderName"]; }
        }

        public PropertyDef Subject
        {
            get { return PropertyDefs["Subject"]; }
        }

        public PropertyDef CreateDate
        {
            get { return PropertyDefs["CreateDate"]; }
        }

        public PropertyDef SentDate
        {
            get { return PropertyDefs["SentDate"]; }
        }

        public PropertyDef MessageBody
        {
            get { return PropertyDefs["MessageBody"]; }
        }

        public PropertyDef Priority
        {
            get { return PropertyDefs["Priority"]; }
        }

        public PropertyDef RecipientNames
        {
            get { return PropertyDefs["RecipientNames"]; }
        }

        public PropertyDef UID
        {
            get { return PropertyDefs["UID"]; }
        }

        public PropertyDef SourceMessageID
        {
            get { return PropertyDefs["SourceMessageID"]; }
        }

        public PropertyDef Read
        {
            get { return PropertyDefs["Read"]; }
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery query = SqlQuery.CreateSelectQuery();
            Zenvidex.Fenvolin.QB.Schema.Views.Messages messages = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Messages>("m");
            query.Columns.AddAllColumns(messages);
            // Single-message mode applies for any ID above zero. For example, ID = 42 matches
            // m.InternalID = 42 and needs no ordering, while zero or the default -1 falls through
            // to the folder branch.
            if (Params[ParamNames.ID].AsLongInt > 0)
            {
                query.Where.EqualTo(messages.InternalID, query.Parameters.Add(ParamNames.ID, PropertyType.LongInt));
                query.Where.EqualTo(messages.EmployeeID, Application.CurrentUserId);
            }
            else
            {
                // Both branches repeat the EmployeeID filter, so a message id or folder id that
                // belongs to another employee returns no rows.
                query.Where.EqualTo(messages.FolderID, query.Parameters.Add(ParamNames.FolderID, PropertyType.LongInt));
                query.Where.EqualTo(messages.EmployeeID, Application.CurrentUserId);
                // Newest sent messages come first, and CreateDate breaks ties between rows with
                // the same SentDate.
                query.OrderBy.Add(messages.SentDate, SortOrder.Descending);
                query.OrderBy.Add(messages.CreateDate, SortOrder.Descending);
            }
            // The owning main query, which carries the view, filters and ordering built above,
            // becomes the list's select query.
            this.SelectSqlQuery = query.Owner.MainQuery;
        }

        protected override void Created()
        {
            base.Created();
            // All writes go through procedure calls that take the list's field values as named
            // parameters. The refresh statement then reloads a single row from Views.Messages by
            // @ID.
            InsertSQL = "call Fenvolin_PROCEDURE_Messaging_InsertMessage(@EmployeeID, @FolderID, @SenderID, @SenderName, @Subject, @CreateDate, @SentDate, @MessageBody, @Read, @Priority, @RecipientNames, @OperationID)";
            UpdateSQL = "call Fenvolin_PROCEDURE_Messaging_UpdateMessage(@ID, @EmployeeID, @FolderID, @SenderID, @SenderName, @Subject, @CreateDate, @SentDate, @MessageBody, @Read, @Priority, @RecipientNames, @OperationID)";
            DeleteSQL = "call Fenvolin_PROCEDURE_Messaging_DeleteMessage(@ID)";
            RefreshSQL = "select * from Views.Messages where ID = @ID";
        }

        public override bool CanInsert
        {
            get
            {
                // With ID = 42 this is false whatever the base allows; with ID = -1 the base class
                // decides.
                return Params[ParamNames.ID].AsLongInt <= 0 && base.CanInsert;
            }
        }

        public override bool CanDelete
        {
            get
            {
                // Follows the same rule as CanInsert, so a list opened on one message cannot
                // delete it through this list.
                return  Params[ParamNames.ID].AsLongInt <= 0 && base.CanDelete;
            }
        }
    }
}
