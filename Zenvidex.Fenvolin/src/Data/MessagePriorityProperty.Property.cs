/*
 * Declares the message priority choice list as a string list field: keys L, N and H, each paired
 * with a resource name.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Сообщения. Приоритет.
	[KeyValueItems("L", "Vogbit_Messages_LowerPriority")]
	[KeyValueItems("N", "Vogbit_Messages_NormalPriority")]
	[KeyValueItems("H", "Vogbit_Messages_HighPriority")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class MessagePriorityProperty : StringListFieldProperty
	{
		public MessagePriorityProperty(BizObject owner) : base(owner)
		{
		}
	}
}
