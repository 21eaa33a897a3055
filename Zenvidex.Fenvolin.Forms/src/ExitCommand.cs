/*
 * Creates the ribbon button that closes the main window. It registers a button command under the
 * exit id with a translated caption and tooltip, sets 16 and 32 pixel icons, runs the form's Close
 * when executed, and places the command in the application menu.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Properties;
using Zenvidex.Fenvolin.Data;

using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
	internal static class ExitCommand
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
		{
			IPlugInRibbonCommand exitCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(ResourceStrings.CommandIdExit, Translate.ExitCommand, false);
			exitCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources[CommonResources.ExitCommandImage16];
			exitCommand.LargeIconGlyph = (System.Drawing.Image)CommonResources.Resources[CommonResources.ExitCommandImage32];
			exitCommand.ToolTip = Translate.ExitCommand;
			exitCommand.ActionExecute += (sender, args) => mainForm.Close();
			ribbonControlManager.ApplicationMenu.AddCommand(exitCommand.ItemId, Guid.Empty, true);
			return exitCommand;
		}
	}
}
