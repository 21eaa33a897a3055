/*
 * Registers the start ribbon commands by creating the connect, disconnect and exit commands, in
 * that order, against the same ribbon manager and main form.
 */
namespace Zenvidex.Fenvolin.Forms
{
	internal static class StartCommandBuilder
	{
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void BuildCommands(RibbonControlManager ribbonControlManager, IMainFormInternals mainForm, Zenvidex.Fenvolin.Base.IApplicationTheme activeTheme)
		{
			ConnectCommand.Create(ribbonControlManager, mainForm);
			DisconnectCommand.Create(ribbonControlManager, mainForm);
			ExitCommand.Create(ribbonControlManager, mainForm);
		}
		#endregion
	}
}
