/*
 * Lists the recipients of one message, or fetches a single recipient row when the ID parameter is
 * positive. The query reads the recipients view and renames the object type columns to
 * RecipientTypeID and RecipientTypeName, so they match the MessageRecipient properties. Writes and
 * refreshes go through the stored procedures set in Created. In single-row mode, inserts and
 * deletes are refused.
 */
using Zenvidex.Fenvolin.QB;
using System.Runtime.InteropServices;
using Views = Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [Param("MessageID", ParamType.LongInt, -1)]
    [Param("ID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    [Caption("Fenvolin_Messages_Recipients")]
    public sealed partial class MessageRecipients : DataObjectList<MessageRecipient>, IMessageRecipients, ICreateSingleObject
    {

        /// <summary>
        /// Each shortcut looks up a column definition by the property name used on
        /// MessageRecipient, so these strings must match it exactly.
        /// </summary>
        public PropertyDef ID => this.PropertyDefs["ID"];
        public PropertyDef MessageID => this.PropertyDefs["MessageID"];
        public PropertyDef RecipientID => this.PropertyDefs["RecipientID"];
        public PropertyDef RecipientName => this.PropertyDefs["RecipientName"];
        public PropertyDef RecipientTypeID => this.PropertyDefs["RecipientTypeID"];
        public PropertyDef RecipientTypeName => this.PropertyDefs["RecipientTypeName"];
        public PropertyDef ImageIndex => this.PropertyDefs["ImageIndex"];
        public PropertyDef BCC => this.PropertyDefs["BCC"];

        protected override void Created()
        {
            base.Created();
            this.InsertSQL = "spMessageRecipients_iu";
            this.UpdateSQL = "spMessageRecipients_iu";
            this.DeleteSQL = "spMessageRecipients_d";
            this.RefreshSQL = "spMessageRecipients_rs";
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery query = SqlQuery.CreateSelectQuery();

            Views.MessageRecipients recip = query.From.AddView<Views.MessageRecipients>("view_MessageRecipients");
            query.Columns.Add(recip.ID);
            query.Columns.Add(recip.MessageID);
            query.Columns.Add(recip.InternalMessageID);
            query.Columns.Add(recip.RecipientID);
            query.Columns.Add(recip.RecipientName);
            query.Columns.Add(recip.ObjectTypeID, "RecipientTypeID");
            query.Columns.Add(recip.ObjectTypeName, "RecipientTypeName");
            query.Columns.Add(recip.ImageIndex);
            query.Columns.Add(recip.BCC);

            // Both parameters default to -1, so the ID filter applies only to a positive ID.
            // Otherwise the result is every row for MessageID, sorted by name. For example, ID 0
            // still lists by MessageID.
            if (this.Params["ID"].AsLongInt > 0)
            {
                query.Where.EqualTo(recip.ID, query.Parameters.Add("ID", PropertyType.LongInt));
            }
            else
            {
                QueryParameter messageID = query.Parameters.Add("MessageID", PropertyType.LongInt);
                query.Where.EqualTo(recip.MessageID, messageID);
                query.OrderBy.Add(recip.RecipientName, SortOrder.Ascending);
            }

            this.SelectSqlQuery = query.Owner.MainQuery;
        }

        public override bool CanInsert
        {
            get
            {
                // In single-row mode no rows can be added, so new recipients are added only
                // through the list.
                if (this.Params["ID"].AsLongInt > 0) return false;
                return base.CanInsert;
            }
        }

        public override bool CanDelete
        {
            get
            {
                if (this.Params["ID"].AsLongInt > 0) return false;
                return base.CanDelete;
            }
        }

        protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
        {
            // Returns the ID parameter as the owner parameter only when ID is positive, which the
            // query treats as single-row mode.
            if (fieldType == PropertyRole.OwnerID && Params["ID"].AsLongInt > 0) return Params["ID"];
            return base.GetParam(fieldType);
        }
    }
}
