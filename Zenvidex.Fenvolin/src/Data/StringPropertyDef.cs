/*
 * A custom property definition with no behaviour of its own. It only passes the owner list and the
 * dynamic flag to its base.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	
	public class StringPropertyDef : CustomPropertyDef
	{

		public StringPropertyDef(PropertyDefList owner, bool isDynamic):base (owner, isDynamic){}
	}
}
