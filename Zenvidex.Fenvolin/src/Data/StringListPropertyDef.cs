/*
 * Declares a separate string-list definition type that keeps StringPropertyDef's behaviour
 * unchanged.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Property def for string list property.
	/// </summary>
	[ComVisible(false)]
	public class StringListPropertyDef : StringPropertyDef
	{
		public StringListPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic)
		{
		}
	}
}
