/*
 * A permission's 64-bit mask: a long field holding the single bit its bit number stands for.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public sealed class MaskFieldProperty : LongFieldProperty
	{
		public MaskFieldProperty(BizObject item) : base(item)
		{
		}
	}
}
