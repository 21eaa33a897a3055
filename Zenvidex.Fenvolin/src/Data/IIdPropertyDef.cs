/*
 * Metadata naming the system object type an id property refers to.
 */
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data {
	[ComVisible(true)]
	public interface IIdPropertyDef {
		SystemObjectTypes		ObjectType { get; set; }
	}
}
