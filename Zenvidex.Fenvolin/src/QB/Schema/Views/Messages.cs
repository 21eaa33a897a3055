/*
 * Describes one view to the query builder as a fixed set of typed columns. The constructor calls
 * the base AddColumn once per column with the column name and its PropertyType, and keeps each
 * returned SourceColumn in a readonly field. A read-only property then hands that same object
 * back, so every read of a column on one instance yields the object made at construction. Because
 * the fields are readonly, columns can only be set up in the constructor, and adding one takes a
 * field, an AddColumn call and a property together.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// ComVisible(false) keeps the class out of COM exposure, and the ViewId attribute binds it to
    /// the Messages entry of QB.Views.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.Messages)]
    public sealed class Messages : ViewBase
    {
        /// <summary>
        /// The Obsolete attribute turns any direct call of this constructor into a compiler warning
        /// whose message points to From.AddView&lt;T&gt;(alias) instead; owner and alias go
        /// unchanged to the ViewBase constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Messages(SelectQueryBase owner, string @alias): base(owner, @alias)
        {
            // Fifteen columns are registered here, each with a name string that matches its
            // property name.
            id = AddColumn("ID", PropertyType.Identifier);
            internalId = AddColumn("InternalID", PropertyType.Identifier);
            folderId = AddColumn("FolderID", PropertyType.Identifier);
            senderId = AddColumn("SenderID", PropertyType.Identifier);
            senderName = AddColumn("SenderName", PropertyType.Text);
            subject = AddColumn("Subject", PropertyType.Text);
            // CreateDate and SentDate are the two DateTime columns of this view.
            createDate = AddColumn("CreateDate", PropertyType.DateTime);
            sentDate = AddColumn("SentDate", PropertyType.DateTime);
            messageBody = AddColumn("MessageBody", PropertyType.Text);
            // Priority is registered as Text, not as a numeric type.
            priority = AddColumn("Priority", PropertyType.Text);
            recipientNames = AddColumn("RecipientNames", PropertyType.Text);
            // UID is typed Text, while the other ID-named columns here are Identifier.
            uid = AddColumn("UID", PropertyType.Text);
            sourceMessageId = AddColumn("SourceMessageID", PropertyType.Identifier);
            // IsRead is the only Boolean column of this view.
            isRead = AddColumn("IsRead", PropertyType.Boolean);
            employeeId = AddColumn("EmployeeID", PropertyType.Identifier);
        }

        private readonly SourceColumn id;

        /// <summary>
        /// NoInlining keeps the JIT from inlining this getter; the same attribute sits on every
        /// property and on the constructor.
        /// </summary>
        public SourceColumn ID { [MethodImpl(MethodImplOptions.NoInlining)] get => id; }

        private readonly SourceColumn internalId;

        public SourceColumn InternalID { [MethodImpl(MethodImplOptions.NoInlining)] get => internalId; }

        private readonly SourceColumn folderId;

        public SourceColumn FolderID { [MethodImpl(MethodImplOptions.NoInlining)] get => folderId; }

        private readonly SourceColumn senderId;

        public SourceColumn SenderID { [MethodImpl(MethodImplOptions.NoInlining)] get => senderId; }

        private readonly SourceColumn senderName;

        public SourceColumn SenderName { [MethodImpl(MethodImplOptions.NoInlining)] get => senderName; }

        private readonly SourceColumn subject;

        public SourceColumn Subject { [MethodImpl(MethodImplOptions.NoInlining)] get => subject; }

        private readonly SourceColumn createDate;

        public SourceColumn CreateDate { [MethodImpl(MethodImplOptions.NoInlining)] get => createDate; }

        private readonly SourceColumn sentDate;

        public SourceColumn SentDate { [MethodImpl(MethodImplOptions.NoInlining)] get => sentDate; }

        private readonly SourceColumn messageBody;

        public SourceColumn MessageBody { [MethodImpl(MethodImplOptions.NoInlining)] get => messageBody; }

        private readonly SourceColumn priority;

        public SourceColumn Priority { [MethodImpl(MethodImplOptions.NoInlining)] get => priority; }

        private readonly SourceColumn recipientNames;

        public SourceColumn RecipientNames { [MethodImpl(MethodImplOptions.NoInlining)] get => recipientNames; }

        private readonly SourceColumn uid;

        public SourceColumn UID { [MethodImpl(MethodImplOptions.NoInlining)] get => uid; }

        private readonly SourceColumn sourceMessageId;

        public SourceColumn SourceMessageID { [MethodImpl(MethodImplOptions.NoInlining)] get => sourceMessageId; }

        private readonly SourceColumn isRead;

        public SourceColumn IsRead { [MethodImpl(MethodImplOptions.NoInlining)] get => isRead; }

        private readonly SourceColumn employeeId;

        public SourceColumn EmployeeID { [MethodImpl(MethodImplOptions.NoInlining)] get => employeeId; }
    }
}
