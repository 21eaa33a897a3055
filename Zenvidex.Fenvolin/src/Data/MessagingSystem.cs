/*
 * Acts as the messaging subsystem's factory. Each method creates a new list for folders, messages,
 * recipients or attachments, binds it to this subsystem's Application with no owner object, and
 * sets the parameters the list filters on. The explicit interface versions accept untyped ids,
 * convert them with Converter.ToLongInt and delegate to the typed methods, so both paths build the
 * same lists.
 */
using System;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class MessagingSystem : Subsystem, IMessagingSystem, ISubsystem
    {
        public MessagingSystem(Application app)
            : base(app)
        { }

        public MessageFolders Folders()
        {
            MessageFolders instance = new MessageFolders();
            instance.SetCreateParams(this.Application, null);
            return instance;
        }

        public Messages Messages(long folderId, bool recursive)
        {
            Messages instance = new Messages();
            instance.SetCreateParams(this.Application, null);
            // Only FolderID and Recursive are set here, so the list's ID parameter keeps its
            // default -1 and the list runs in folder mode.
            instance.Params[ParamNames.FolderID].AsLongInt = folderId;
            instance.Params[ParamNames.Recursive].AsBoolean = recursive;
            return instance;
        }

        public MessageRecipients Recipients(long messageId)
        {
            MessageRecipients instance = new MessageRecipients();
            instance.SetCreateParams(this.Application, null);
            // Recipients and attachments share one pattern: a single MessageID parameter selects
            // the rows of one message.
            instance.Params[ParamNames.MessageID].AsLongInt = messageId;
            return instance;
        }

        public MessageAttachments Attachments(long messageId)
        {
            MessageAttachments instance = new MessageAttachments();
            instance.SetCreateParams(this.Application, null);
            instance.Params[ParamNames.MessageID].AsLongInt = messageId;
            return instance;
        }

        IMessageFolders IMessagingSystem.Folders()
        {
            return Folders();
        }

        IMessages IMessagingSystem.Messages(object folderId, bool recursive)
        {
            // Builds the same list as the typed overload; only the id conversion differs.
            return Messages(Converter.ToLongInt(folderId), recursive);
        }

        IMessageRecipients IMessagingSystem.Recipients(object messageId)
        {
            return Recipients(Converter.ToLongInt(messageId));
        }

        IMessageAttachments IMessagingSystem.Attachments(object messageId)
        {
            return Attachments(Converter.ToLongInt(messageId));
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    internal class ProductInfo : CommonProductInfo
    {
        /// <summary>
        /// The private constructor keeps other classes from creating ProductInfo with new.
        /// </summary>
        private ProductInfo()
        { }
	}
}
