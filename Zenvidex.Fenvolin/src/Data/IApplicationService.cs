/*
 * Paths of the running client, handed in through Startup.SetFormsService: the folder it started
 * from and the user's application data folder.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IApplicationService
	{
		string StartupPath
		{
			get;
		}

		string UserAppDataPath
		{
			get;
		}
	}
}
