/*
 * An object type's naming rule stored as its number in the field; the list offers each ObjectNamingRule member, shown by its name.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[KeyValueItems("0", "ControlNotationOrNameAssignedControlNotationUnique")]
	[KeyValueItems("1", "ControlNotationAssignedControlNotationUnique")]
	[KeyValueItems("2", "ControlNotationOrNameAssignedDoNotControlUnique")]
	[KeyValueItems("3", "DoNotControlAnyValues")]
	[KeyValueItems("4", "ControlNotationAssigned")]
	[ComVisible(false)]
	public sealed class ObjectNamingRuleFieldProperty : StringListFieldProperty
	{
		public ObjectNamingRuleFieldProperty(BizObject item) : base(item)
		{
		}
	}
}
