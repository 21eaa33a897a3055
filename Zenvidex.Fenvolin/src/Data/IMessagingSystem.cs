/*
 * Messaging subsystem for COM: message folders, the messages in one folder (optionally with nested
 * folders), and the recipients and attachments of a message.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("573DAB16-9D0E-4b44-BC86-55AF3C773C72")]
	[ComVisible(true)]
	public interface IMessagingSystem : ISubsystem {

		IMessageFolders		Folders ();
		IMessages			Messages (object folderId, bool recursive);
		IMessageRecipients	Recipients (object messageId);
		IMessageAttachments	Attachments (object messageId);
	}
}
