/*
 * Holds one recipient row of a message: the owning message, the chosen recipient object with its
 * name, type and image index, and a hidden-copy flag. The constructor creates each field property
 * bound to this object. Read-only public properties expose them, and their attributes map each one
 * to a column, mark required fields and set access rules. Choosing a recipient fills the name,
 * type and image fields through the lookup's field mappings.
 */
using Zenvidex.Fenvolin.QB;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [Caption("Fenvolin_Messages_Recipient")]
    public sealed class MessageRecipient : DataObject, IMessageRecipient
    {
        private readonly IdFieldProperty FID;
        private readonly IdFieldProperty FMessageID;
        private readonly LookupFieldProperty FRecipientID;
        private readonly StringFieldProperty FRecipientName;
        private readonly IdFieldProperty FRecipientTypeID;
        private readonly StringFieldProperty FRecipientTypeName;
        private readonly IntFieldProperty FImageIndex;
        private readonly BoolFieldProperty FBCC;

        /// <summary>
        /// Every backing field must be created here, because the properties only return these
        /// instances and would otherwise return null.
        /// </summary>
        public MessageRecipient()
        {
            this.FID = new IdFieldProperty(this);
            this.FMessageID = new IdFieldProperty(this);
            this.FRecipientID = new LookupFieldProperty(this);
            this.FRecipientName = new StringFieldProperty(this);
            this.FRecipientTypeID = new IdFieldProperty(this);
            this.FRecipientTypeName = new StringFieldProperty(this);
            this.FImageIndex = new IntFieldProperty(this);
            this.FBCC = new BoolFieldProperty(this);
        }

        [FieldName("ID")]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [ObjectType(SystemObjectTypes.MessageRecipients)]
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [Caption("Fenvolin_IDSTRING")]
        public IdFieldProperty ID { get { return this.FID; } }

        [FieldName("MessageID")]
        [Description("Fenvolin_Messages_MessageId_Description")]
        [ObjectType(SystemObjectTypes.Messages)]
        [BindParam("@MessageID")]
        [IsRequired]
        [PropertyRole(PropertyRole.OwnerID)]
        [Caption("Fenvolin_Messages_MessageID")]
        public IdFieldProperty MessageID { get { return this.FMessageID; } }

        /// <summary>
        /// Settable only on insert, so an existing row cannot be pointed at another object. A new
        /// choice is read again from Views.Objects by ID, and its ID, Name, ObjectTypeID,
        /// ObjectTypeName and ImageIndex columns are copied into the mapped fields of this row.
        /// </summary>
        [FieldName("RecipientID")]
        [Description("Fenvolin_Messages_Recipient")]
        [ObjectType(SystemObjectTypes.Objects)]
        [FieldMapping("RecipientID", "ID")]
        [FieldMapping("RecipientName", "Name")]
        [FieldMapping("RecipientTypeID", "ObjectTypeID")]
        [FieldMapping("RecipientTypeName", "ObjectTypeName")]
        [FieldMapping("ImageIndex", "ImageIndex")]
        [DisplayProperty("RecipientName")]
        [IsRequired]
        [RefreshSQL("SELECT * FROM Views.Objects WHERE ID = @ID")]
        [PropertyAccess(PropertyAccess.Insert)]
        [Caption("Fenvolin_Messages_Recipient")]
        public LookupFieldProperty RecipientID { get { return this.FRecipientID; } }

        /// <summary>
        /// Serves as the lookup's display text, with its icon taken from ImageIndex.
        /// </summary>
        [FieldName("RecipientName")]
        [Description("Fenvolin_Messages_RecipientName")]
        [IsRequired]
        [ImageIndexProperty("ImageIndex")]
        [Caption("Fenvolin_Name")]
        public StringFieldProperty RecipientName { get { return this.FRecipientName; } }

        [FieldName("RecipientTypeID")]
        [ObjectType(SystemObjectTypes.ObjectTypes)]
        [Description("Fenvolin_ObjectTypeID")]
        [IsRequired]
        [Caption("Fenvolin_ObjectTypeID")]
        public IdFieldProperty RecipientTypeID { get { return this.FRecipientTypeID; } }

        [FieldName("RecipientTypeName")]
        [Description("Fenvolin_ObjectTypeName")]
        [Caption("Fenvolin_ObjectTypeName")]
        public StringFieldProperty RecipientTypeName { get { return this.FRecipientTypeName; } }

        [FieldName("ImageIndex")]
        [Description("Fenvolin_ImageIndex")]
        [PropertyRole(PropertyRole.ImageIndex)]
        [Caption("Fenvolin_ImageIndex")]
        public IntFieldProperty ImageIndex { get { return this.FImageIndex; } }

        /// <summary>
        /// Unlike the recipient itself, this flag can still be edited after insert, and a new row
        /// starts with it false.
        /// </summary>
        [FieldName("BCC")]
        [DefaultValue(false)]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_Messages_HiddenCopy")]
        [Caption("Fenvolin_Messages_HiddenCopy")]
        public BoolFieldProperty BCC { get { return this.FBCC; } }
    }
}
