/*
 * Registers the Liquid Sky skin as a classic theme with increased caption height and white caption
 * icons set to Disabled. All drawing logic is inherited from ClassicSkinThemeBase.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.Skins;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Liquid Sky")]
	[IncreaseCaptionHeight(true)]
	[RequiresWhiteCaptionIcons(IconDrawMode.None)]
	[Description("Vogbit_Forms_BonusSkinThemes_LiquidSkyTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_LiquidSky")]
	[Name("Liquid Sky")]
	[ID("{68C2FD7E-0405-410a-A254-03DA79804136}")]
	public sealed class LiquidSkySkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public LiquidSkySkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
