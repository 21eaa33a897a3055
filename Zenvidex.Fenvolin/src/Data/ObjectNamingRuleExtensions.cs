/*
 * Extension methods that decide from an ObjectNamingRule whether an object must carry a notation
 * or a name.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Tools;

	public static class ObjectNamingRuleExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsNotationRequired(this ObjectNamingRule rule)
		{
			// The rule is tested with In against the two ControlNotationAssigned variants, and no
			// other value counts.
			return rule.In(ObjectNamingRule.ControlNotationAssigned, ObjectNamingRule.ControlNotationAssignedControlNotationUnique);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsNameRequired(this ObjectNamingRule rule)
		{
			// A name is never required: the result is false for every rule value.
			return false;
		}
	}
	
}
