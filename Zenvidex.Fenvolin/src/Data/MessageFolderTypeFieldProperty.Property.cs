/*
 * Declares the coded choice list for a message folder type as a string list field: five one-letter
 * keys, each paired with a resource name.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Сообщения. Тип папки.
	[KeyValueItems("I", "Vogbit_Messages_Inbox")]
	[KeyValueItems("S", "Vogbit_Messages_SentItems")]
	[KeyValueItems("D", "Vogbit_Messages_DeletedItems")]
	[KeyValueItems("F", "Vogbit_Messages_Drafts")]
	[KeyValueItems("U", "Vogbit_Messages_UsersFolders")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class MessageFolderTypeFieldProperty : StringListFieldProperty
	{
		public MessageFolderTypeFieldProperty(BizObject owner) : base(owner)
		{
		}
	}
}
