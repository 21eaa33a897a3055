/*
 * Holds one internal message as typed field-property objects: a key and a linked object, the
 * folder, the sender as an employee link plus a display name, and the subject and body. It also
 * holds the priority, recipient display names, a unique string, a source-message link, creation
 * and sent dates and a read flag. Each property object is created once in the constructor, bound
 * to this message and returned by a getter. Attributes on each getter carry the field name,
 * caption and description keys, plus flags such as required, role and linked object type.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Messaging
{
    public class ObjectMessage : DataObject
    {
        /// <summary>
        /// Every property object gets this message as its owner. The fields are readonly and have
        /// no setters, so callers change values through the returned objects instead of replacing
        /// them, and the references stay the same for the message's lifetime.
        /// </summary>
        public ObjectMessage() : base()
        {
            _id = new IdFieldProperty(this);
            _objectId = new IdFieldProperty(this);
            _folderId = new IdFieldProperty(this);
            _folderName = new StringFieldProperty(this);
            _senderId = new EmployeeLookupProperty(this);
            _senderName = new StringFieldProperty(this);
            _subject = new StringFieldProperty(this);
            _createDate = new DateTimeFieldProperty(this);
            _sentDate = new DateTimeFieldProperty(this);
            _messageBody = new StringFieldProperty(this);
            _priority = new MessagePriorityProperty(this);
            _recipientNames = new StringFieldProperty(this);
            _uid = new StringFieldProperty(this);
            _sourceMessageId = new IdFieldProperty(this);
            _isRead = new BoolFieldProperty(this);
        }

        private readonly IdFieldProperty _id;
        private readonly IdFieldProperty _objectId;
        private readonly IdFieldProperty _folderId;
        private readonly StringFieldProperty _folderName;
        private readonly EmployeeLookupProperty _senderId;
        private readonly StringFieldProperty _senderName;
        private readonly StringFieldProperty _subject;
        private readonly DateTimeFieldProperty _createDate;
        private readonly DateTimeFieldProperty _sentDate;
        private readonly StringFieldProperty _messageBody;
        private readonly MessagePriorityProperty _priority;
        private readonly StringFieldProperty _recipientNames;
        private readonly StringFieldProperty _uid;
        private readonly IdFieldProperty _sourceMessageId;
        private readonly BoolFieldProperty _isRead;

        /// <summary>
        /// The record key is marked with the key role, is required and has the sequence object
        /// type.
        /// </summary>
        [ObjectType(SystemObjectTypes.Messages)]
        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_IDSTRING")]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        public IdFieldProperty ID
        {
            get { return _id; }
        }

        /// <summary>
        /// A required link-role reference whose object type is the general object type, not a
        /// specific kind.
        /// </summary>
        [Caption("Fenvolin_ObjectID")]
        [FieldName("ObjectID")]
        [Description("Fenvolin_ObjectID")]
        [IsRequired]
        [ObjectType(SystemObjectTypes.Objects)]
        [PropertyRole(PropertyRole.Default)]
        public IdFieldProperty ObjectID
        {
            get { return _objectId; }
        }

        /// <summary>
        /// The folder is stored both as an ID typed to folders and, in the next property, as a
        /// required name string. Nothing in this class keeps the two in step.
        /// </summary>
        [FieldName("FolderID")]
        [Caption("Fenvolin_Messages_FolderID")]
        [Description("Fenvolin_Messages_FolderID")]
        [ObjectType(SystemObjectTypes.Folders)]
        [IsRequired]
        public IdFieldProperty FolderID
        {
            get { return _folderId; }
        }

        [FieldName("FolderName")]
        [Caption("Fenvolin_Messages_Folder")]
        [Description("Fenvolin_Messages_Folder")]
        [IsRequired]
        public StringFieldProperty FolderName
        {
            get { return _folderName; }
        }

        /// <summary>
        /// The sender is an employee lookup with the Sender prefix, paired with the required
        /// SenderName display string.
        /// </summary>
        [FieldName("SenderID")]
        [Caption("Fenvolin_Messages_SenderID")]
        [Description("Fenvolin_Messages_SenderID")]
        [IsRequired]
        [Prefix("Sender")]
        public EmployeeLookupProperty SenderID
        {
            get { return _senderId; }
        }

        [FieldName("SenderName")]
        [Caption("Fenvolin_Messages_From")]
        [Description("Fenvolin_Messages_From")]
        [IsRequired]
        public StringFieldProperty SenderName
        {
            get { return _senderName; }
        }

        [FieldName("Subject")]
        [Caption("Fenvolin_Messages_Subject")]
        [Description("Fenvolin_Messages_Subject")]
        public StringFieldProperty Subject
        {
            get { return _subject; }
        }

        /// <summary>
        /// Two required timestamps: when the message was created and, per its caption key, when it
        /// was sent or received.
        /// </summary>
        [FieldName("CreateDate")]
        [Caption("Fenvolin_Messages_DateCreated")]
        [Description("Fenvolin_Messages_DateCreated")]
        [IsRequired]
        public DateTimeFieldProperty CreateDate
        {
            get { return _createDate; }
        }
        
        [FieldName("SentDate")]
        [Caption("Fenvolin_Messages_SentReceived")]
        [Description("Fenvolin_Messages_SentReceived")]
        [IsRequired]
        public DateTimeFieldProperty SentDate
        {
            get { return _sentDate; }
        }

        [FieldName("MessageBody")]
        [Caption("Fenvolin_Messages_MessageBody")]
        [Description("Fenvolin_Messages_MessageBody")]
        public StringFieldProperty MessageBody
        {
            get { return _messageBody; }
        }

        /// <summary>
        /// A required priority whose declared default is the code N, for a message with no priority
        /// set explicitly.
        /// </summary>
        [FieldName("Priority")]
        [Caption("Fenvolin_Messages_Priority")]
        [Description("Fenvolin_Messages_Priority")]
        [IsRequired]
        [DefaultValue("N")]
        public MessagePriorityProperty Priority
        {
            get { return _priority; }
        }

        /// <summary>
        /// Recipients are kept only as a display string, so unlike the sender no recipient IDs are
        /// stored on the message.
        /// </summary>
        [FieldName("RecipientNames")]
        [Caption("Fenvolin_Messages_To")]
        [Description("Fenvolin_Messages_To")]
        public StringFieldProperty RecipientNames
        {
            get { return _recipientNames; }
        }

        /// <summary>
        /// A required unique-identifier string, captioned as a GUID and kept separate from the
        /// numeric ID.
        /// </summary>
        [FieldName("UID")]
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        [IsRequired]
        public StringFieldProperty UID
        {
            get { return _uid; }
        }

        /// <summary>
        /// Has the same sequence object type as ID but, unlike ID, is not required, so a message
        /// may have no source.
        /// </summary>
        [FieldName("SourceMessageID")]
        [Caption("Fenvolin_Messages_SourceMessageID")]
        [Description("Fenvolin_Messages_SourceMessageID")]
        [ObjectType(SystemObjectTypes.Messages)]
        public IdFieldProperty SourceMessageID
        {
            get { return _sourceMessageId; }
        }

        /// <summary>
        /// Exposed as Read while its field name stays IsRead, so lookups by field name must use
        /// IsRead.
        /// </summary>
        [FieldName("IsRead")]
        [Caption("Fenvolin_Messages_IsRead")]
        [Description("Fenvolin_Messages_IsRead")]
        [IsRequired]
        public BoolFieldProperty Read
        {
            get { return _isRead; }
        }
    }
}
