/*
 * Command-line context for the uninstaller. After base parsing it keeps the value of the first
 * argument that starts with /UN= in any letter case, and the value keeps its own case.
 */
using Zenvidex.Fenvolin.Installer;
namespace Zenvidex.Fenvolin.Uninstaller;

internal sealed class Context : Zenvidex.Fenvolin.Installer.CommonContext, IUninstallContext
{
	private string _uninstallName;

	public Context(IApplication application)
		: base(application, null)
	{
	}

	public override void Initialize(string[] args)
	{
		base.Initialize(args);
		foreach (string arg in args)
		{
			if (arg.ToUpper().StartsWith("/UN="))
			{
				_uninstallName = arg.Substring("/UN=".Length);
				break;
			}
		}
	}

	public string UninstallName => _uninstallName;

	public UninstallInfo UninstallInfo => ((Application)base.Application).UninstallInfo;
}
