/*
 * Dual COM interface for settings: properties looked up by name, read-write temp and file paths,
 * and a reset.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[Guid("A52D0E35-F21C-4b13-8A93-B71617AF8DCE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IApplicationSettings
	{
		IProperty this[string PropertyName]
		{
			get;
		}

		string TempPath
		{
			get;
			set;
		}

		string FilePath
		{
			get;
			set;
		}

		void ResetSettings();
	}
}
