/*
 * Exposes to COM the type of an object parameter as an IProperty.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	public interface IObjectParameter {

		IProperty ParamType {
			get;
		}
	}
}
