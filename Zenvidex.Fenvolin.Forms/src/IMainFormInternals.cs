namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// The main form as the shell's commands see it: the narrow contracts MainForm implements, joined.
	/// </summary>
	internal interface IMainFormInternals : IApplicationLifecycle, ICommandExecutor, IWindowManager, ITabPageManager, IStateFileManager
	{
	}
}
