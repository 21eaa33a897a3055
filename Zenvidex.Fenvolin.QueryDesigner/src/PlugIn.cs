/*
 * Registers the query designer with the host: when the plug-in connects, it records the designer
 * form type in the shared repository.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner
{
	[IDAttribute("8605D58C-07A4-4514-87D6-C64239F03D8B")]
	[LangResource("Zenvidex.Fenvolin.QueryDesigner.Lang.QueryDesignerStrings")]
	public class PlugIn : PlugInBase
	{
		#region Protected Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Connect()
		{
			// Base connection runs first, before the designer form is published.
			base.Connect();

			CommonRepository.QueryDesignerForm = typeof(QdMainPlugInForm);
		}

		#endregion
	}
}
