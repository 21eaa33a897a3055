/*
 * A string list property that accepts the codes D, E and N. Each code has a caption resource key
 * for display.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[KeyValueItems("D","Fenvolin_ResidenceTypeFieldProperty_Division")]
	[KeyValueItems("E","Fenvolin_ResidenceTypeFieldProperty_Employee")]
	[KeyValueItems("N", "Fenvolin_CounteragentTypeFieldProperty_Empty")]
	public sealed class CounteragentTypeFieldProperty : StringListFieldProperty
	{
		public CounteragentTypeFieldProperty(BizObject item) : base(item){}
	}
}
