/*
 * Reads the plug-in's own resource strings by name from its language table (Lang/MainStrings); a name the
 * table does not hold reads as the name itself.
 */
namespace Zenvidex.Fenvolin.Main
{
	internal static class ResourceAccess
	{
		internal static string GetResString(string name)
		{
			return Lang.MainStrings.ResourceManager.GetString(name) ?? name;
		}
	}

	// Names of the resource strings read through ResourceAccess.
	internal static class R
	{
		public const string Fenvolin_Main_Plugin_Viewers_Button_NewButton = nameof(Fenvolin_Main_Plugin_Viewers_Button_NewButton);
		public const string Fenvolin_Main_Plugin_Viewers_Button_NewManual = nameof(Fenvolin_Main_Plugin_Viewers_Button_NewManual);
		public const string Fenvolin_Main_Plugin_Viewers_Button_UpdateInterop = nameof(Fenvolin_Main_Plugin_Viewers_Button_UpdateInterop);
	}
}
