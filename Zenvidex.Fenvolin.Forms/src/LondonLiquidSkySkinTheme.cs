/*
 * Registers the London Liquid Sky skin as a classic theme with white caption icons set to
 * Disabled. Unlike Liquid Sky, it does not request an increased caption height.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.Skins;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("London Liquid Sky")]
	[RequiresWhiteCaptionIcons(IconDrawMode.None)]
	[Description("Vogbit_Forms_BonusSkinThemes_LondonLiquidSkyTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_LondonLiquidSky")]
	[Name("London Liquid Sky")]
	[ID("{1D04A95D-1452-4292-A2A2-320E98D3B484}")]
	public class LondonLiquidSkySkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public LondonLiquidSkySkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
