/*
 * Represents one message with its folder, sender, subject, body, priority, dates, recipient names,
 * unique string, source message link and read state. When a new message is initialized, it is
 * stamped with the current user as sender, the current time and a fresh GUID. Once SentDate is
 * set, editing is refused. Send and MarkRead both require a stored message: each calls a stored
 * procedure with the message ID and then refreshes, so the object shows what the database now
 * holds.
 */
using Zenvidex.Fenvolin.QB;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_Messages_Message")]
    [ComVisible(false)]
    public sealed class Message : DataObject, IMessage
    {
        private readonly IdentityFieldProperty FID;
        private readonly IdFieldProperty FFolderID;
        private readonly EmployeeLookupProperty FSenderID;
        private readonly StringFieldProperty FSenderName;
        private readonly StringFieldProperty FSubject;
        private readonly DateTimeFieldProperty FCreateDate;
        private readonly DateTimeFieldProperty FSentDate;
        private readonly StringFieldProperty FMessageBody;
        private readonly MessagePriorityProperty FPriority;
        private readonly StringFieldProperty FRecipientNames;
        private readonly StringFieldProperty FUID;
        private readonly IdFieldProperty FSourceMessageID;
        private readonly BoolFieldProperty FRead;

        public Message()
        {
            this.FID = new IdentityFieldProperty(this);
            this.FFolderID = new IdFieldProperty(this);
            this.FSenderID = new EmployeeLookupProperty(this);
            this.FSenderName = new StringFieldProperty(this);
            this.FSubject = new StringFieldProperty(this);
            this.FCreateDate = new DateTimeFieldProperty(this);
            this.FSentDate = new DateTimeFieldProperty(this);
            this.FMessageBody = new StringFieldProperty(this);
            this.FPriority = new MessagePriorityProperty(this);
            this.FRecipientNames = new StringFieldProperty(this);
            this.FUID = new StringFieldProperty(this);
            this.FSourceMessageID = new IdFieldProperty(this);
            this.FRead = new BoolFieldProperty(this);
        }

        /// <summary>
        /// An identity property whose value comes from the object_gen generator, not from the user.
        /// </summary>
        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_IDSTRING")]
        [IsRequired]
        [ObjectType(SystemObjectTypes.Messages)]
        [Generator("object_gen")]
        [PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID { get { return this.FID; } }

        [FieldName("FolderID")]
        [Caption("Fenvolin_Messages_FolderID")]
        [Description("Fenvolin_Messages_FolderID")]
        [ObjectType(SystemObjectTypes.MessageFolders)]
        [IsRequired]
        public IdFieldProperty FolderID { get { return this.FFolderID; } }

        [FieldName("SenderID")]
        [Caption("Fenvolin_Messages_SenderID")]
        [Description("Fenvolin_Messages_SenderID")]
        [Prefix("Sender")]
        [IsRequired]
        public EmployeeLookupProperty SenderID { get { return this.FSenderID; } }

        [FieldName("SenderName")]
        [Caption("Fenvolin_Messages_From")]
        [Description("Fenvolin_Messages_From")]
        [IsRequired]
        public StringFieldProperty SenderName { get { return this.FSenderName; } }

        [FieldName("Subject")]
        [Caption("Fenvolin_Messages_Subject")]
        [Description("Fenvolin_Messages_Subject")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringFieldProperty Subject { get { return this.FSubject; } }

        [FieldName("CreateDate")]
        [Caption("Fenvolin_Messages_DateCreated")]
        [Description("Fenvolin_Messages_DateCreated")]
        [IsRequired]
        public DateTimeFieldProperty CreateDate { get { return this.FCreateDate; } }

        /// <summary>
        /// A null SentDate marks an unsent draft, and AllowEdit depends on it.
        /// </summary>
        [FieldName("SentDate")]
        [Caption("Fenvolin_Messages_SentReceived")]
        [Description("Fenvolin_Messages_SentReceived")]
        public DateTimeFieldProperty SentDate { get { return this.FSentDate; } }

        [FieldName("MessageBody")]
        [Caption("Fenvolin_Messages_MessageBody")]
        [Description("Fenvolin_Messages_MessageBody")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringFieldProperty MessageBody { get { return this.FMessageBody; } }

        [FieldName("Priority")]
        [Caption("Fenvolin_Messages_Priority")]
        [Description("Fenvolin_Messages_Priority")]
        [DefaultValue("N")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public MessagePriorityProperty Priority { get { return this.FPriority; } }

        /// <summary>
        /// Has no access attribute and is not required. It holds recipient names as one string,
        /// separate from the MessageRecipients rows.
        /// </summary>
        [FieldName("RecipientNames")]
        [Caption("Fenvolin_Messages_To")]
        [Description("Fenvolin_Messages_To")]
        public StringFieldProperty RecipientNames { get { return this.FRecipientNames; } }

        [FieldName("UID")]
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        [IsRequired]
        public StringFieldProperty UID { get { return this.FUID; } }

        [FieldName("SourceMessageID")]
        [Caption("Fenvolin_Messages_SourceMessageID")]
        [Description("Fenvolin_Messages_SourceMessageID")]
        [ObjectType(SystemObjectTypes.Messages)]
        public IdFieldProperty SourceMessageID { get { return this.FSourceMessageID; } }

        /// <summary>
        /// The property is named Read but maps to the IsRead column, which MarkRead sets through
        /// its procedure.
        /// </summary>
        [FieldName("IsRead")]
        [Caption("Fenvolin_Messages_IsRead")]
        [Description("Fenvolin_Messages_IsRead")]
        [DefaultValue(false)]
        [IsRequired]
        public BoolFieldProperty Read { get { return this.FRead; } }

        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            // Defaults are set only for new items, so loading a stored message keeps its saved
            // sender, date and UID. For example, a new draft gets the current user ID as SenderID
            // and DateTime.Now, in local time, as CreateDate.
            if (this.IsNewItem)
            {
                this.SenderID.DirectValue = this.Application.CurrentUserId;
                this.CreateDate.DirectValue = DateTime.Now;
                this.UID.DirectValue = Guid.NewGuid().ToString();
            }
        }

        public override bool AllowEdit
        {
            get
            {
                // A message with a SentDate is read-only whatever the base would allow. For
                // drafts, the base rule decides.
                if (!this.SentDate.IsNull) return false;
                return base.AllowEdit;
            }
        }

        public void Send()
        {
            // A new item has no stored ID to pass to the procedure, so it is refused with
            // NotSupportedException.
            if (this.IsNewItem) throw new NotSupportedException();
            // Saving first makes the procedure act on the current edits rather than on the last
            // stored version.
            this.Save();
            this.Application.ProcExec("spMessages_dr", true, "ID", this.ID.AsLongInt);
            // Refresh reloads whatever the procedure wrote, which AllowEdit then reads through
            // SentDate.
            this.Refresh();
        }

        public void MarkRead(bool read)
        {
            if (this.IsNewItem) throw new NotSupportedException();
            // Skips the database call when the flag already matches. For example, MarkRead(true)
            // on a message that is already read does nothing.
            if (read == this.Read.AsBoolean) return;
            // The flag goes to the procedure as 1 or 0. The object is then reloaded, because the
            // change is made in the database and not through the Read property.
            this.Application.ProcExec("spMessages_us2", true, "ID", this.ID.AsLongInt, "IsRead", read ? 1 : 0);
            this.Refresh();
        }
    }
}
