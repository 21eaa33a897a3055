/*
 * Describes the message table for the query builder with eleven columns. Construction passes the
 * owner and alias to TableBase, then calls AddColumn once per column and stores each SourceColumn
 * in a readonly field. The properties only return those fields, so callers building a query get
 * the same column objects every time. Besides ID, SenderID and SourceMessageID are Identifier
 * columns, CreateDate and SentDate are DateTime, and the rest are Text.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Messaging {
    [ComVisible(false)]
    public sealed class Messages : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn senderId;
        private readonly SourceColumn subject;
        private readonly SourceColumn createDate;
        private readonly SourceColumn sentDate;
        private readonly SourceColumn messageBody;
        private readonly SourceColumn messageText;
        private readonly SourceColumn priority;
        private readonly SourceColumn recipientNames;
        private readonly SourceColumn uid;
        private readonly SourceColumn sourceMessageId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Messages(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            id = AddColumn("ID", PropertyType.Identifier);
            // SenderID shares the Identifier type with ID, so it can be compared against
            // identifier columns of other tables, such as Recipients.RecipientID.
            senderId = AddColumn("SenderID", PropertyType.Identifier);
            subject = AddColumn("Subject", PropertyType.Text);
            // CreateDate and SentDate are separate DateTime columns, so a query can filter on
            // either one.
            createDate = AddColumn("CreateDate", PropertyType.DateTime);
            sentDate = AddColumn("SentDate", PropertyType.DateTime);
            // MessageBody and MessageText are two distinct Text columns, and picking one in a
            // query does not bring in the other.
            messageBody = AddColumn("MessageBody", PropertyType.Text);
            messageText = AddColumn("MessageText", PropertyType.Text);
            // Priority is registered as Text here, while EventsUI registers its Priority as
            // Integer, so comparisons must follow the type of the table in hand.
            priority = AddColumn("Priority", PropertyType.Text);
            recipientNames = AddColumn("RecipientNames", PropertyType.Text);
            uid = AddColumn("UID", PropertyType.Text);
            // SourceMessageID is typed Identifier like ID, unlike UID above, which is registered
            // as Text.
            sourceMessageId = AddColumn("SourceMessageID", PropertyType.Identifier);
        }
        
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;   
            }
        }

        public SourceColumn SenderID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return senderId;   
            }
        }

        public SourceColumn Subject {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return subject;   
            }
        }

        public SourceColumn CreateDate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return createDate;   
            }
        }

        public SourceColumn SentDate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return sentDate;   
            }
        }

        public SourceColumn MessageBody {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return messageBody;   
            }
        }

        public SourceColumn MessageText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return messageText;   
            }
        }

        public SourceColumn Priority {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return priority;   
            }
        }

        public SourceColumn RecipientNames {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return recipientNames;   
            }
        }

        public SourceColumn UID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return uid;   
            }
        }

        public SourceColumn SourceMessageID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return sourceMessageId;   
            }
        }
    }
}
