/*
 * Set-up the plug-in's forms ask for before they build: the language support, and with it the UI culture
 * taken from the settings, is started unless it already is.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	internal static class PlugInAssembly
	{
		internal static void EnsureCultureSet()
		{
			LanguageSupport.Initialize(null);
		}
	}
}
