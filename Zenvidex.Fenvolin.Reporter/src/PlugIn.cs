/*
 * Declares the reporter plug-in class with its language-resource name and identifier.
 */
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Reporter
{
	[System.Runtime.InteropServices.ComVisible(false)]
	[LangResource("Zenvidex.Fenvolin.Reporter.Lang.ReporterStrings")]
	[ID("3125DD47-6B1D-4b78-A7DE-9B7F43EBC228")]
	public class PlugIn: PlugInBase
	{
	}
}
