/*
 * Internal, COM-hidden contract returning SQL that selects a single property.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	internal interface ISingleProperty {
		string SingleSelectSQL {
			get;
		}
	}
}
