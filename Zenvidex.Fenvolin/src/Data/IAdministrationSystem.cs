/*
 * Administration settings: a read-write default for linking files, and access to program files.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IAdministrationSystem
	{
		bool LinkFilesByDefault
		{
			get;
			set;
		}

		IProgramFiles ProgramFiles();
	}
}
