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
		string[] array = args;
		foreach (string text in array)
		{
			if (text.ToUpper().StartsWith("/UN="))
			{
				_uninstallName = text.Substring("/UN=".Length);
				break;
			}
		}
	}

	public string UninstallName => _uninstallName;

	public UninstallInfo UninstallInfo => ((Application)base.Application).UninstallInfo;
}
