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
    [global::Zenvidex.Fenvolin.Data.ViewId(global::Zenvidex.Fenvolin.QB.Views.Messages)]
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn ID => id;

        private readonly SourceColumn internalId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn InternalID => internalId;

        private readonly SourceColumn folderId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn FolderID => folderId;

        private readonly SourceColumn senderId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn SenderID => senderId;

        private readonly SourceColumn senderName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn SenderName => senderName;

        private readonly SourceColumn subject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn Subject => subject;

        private readonly SourceColumn createDate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn CreateDate => createDate;

        private readonly SourceColumn sentDate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn SentDate => sentDate;

        private readonly SourceColumn messageBody;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn MessageBody => messageBody;

        private readonly SourceColumn priority;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn Priority => priority;

        private readonly SourceColumn recipientNames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn RecipientNames => recipientNames;

        private readonly SourceColumn uid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn UID => uid;

        private readonly SourceColumn sourceMessageId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn SourceMessageID => sourceMessageId;

        private readonly SourceColumn isRead;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn IsRead => isRead;

        private readonly SourceColumn employeeId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn EmployeeID => employeeId;
    }
}
