/*
 * Describes a four-column table for the query builder whose rows pair an identifier with a message
 * identifier, a recipient identifier and a Boolean BCC flag. The base call receives the owner and
 * alias first, and then the constructor registers the columns through AddColumn. The read-only
 * properties return the stored SourceColumn objects.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Messaging {
    [ComVisible(false)]
    public sealed class Recipients : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn messageId;
        private readonly SourceColumn recipientId;
        private readonly SourceColumn bcc;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Recipients(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            id = AddColumn("ID", PropertyType.Identifier);
            // MessageID uses the same Identifier type as Messages.ID, which lets a query compare
            // the two columns.
            messageId = AddColumn("MessageID", PropertyType.Identifier);
            recipientId = AddColumn("RecipientID", PropertyType.Identifier);
            bcc = AddColumn("BCC", PropertyType.Boolean);
        }
        
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;   
            }
        }

        public SourceColumn MessageID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return messageId;   
            }
        }

        public SourceColumn RecipientID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return recipientId;   
            }
        }

        public SourceColumn BCC {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return bcc;   
            }
        }
    }
}
