/*
 * Dual COM entry point of the application: login with server, database and credentials, close, the
 * error-handling mode and display settings. It uses DispIds 257 to 260.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("9C5D0D09-6FD4-46c4-BF95-CE208782F714")]
	public interface IApplication
	{
		[DispId(259)]
		ErrorHandlingType ErrorHandling
		{
			get;
			set;
		}

		[DispId(257)]
		void Login(string ServerName, string Database, string UserName, string Password);

		[DispId(258)]
		void Close();

		[DispId(260)]
		IDisplaySettings DisplaySettings
		{
			get;
		}
	}
}
