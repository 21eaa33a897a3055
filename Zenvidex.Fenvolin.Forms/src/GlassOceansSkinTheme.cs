/*
 * Registers the Glass Oceans skin as a classic theme. It asks for an increased caption height and
 * sets white caption icons to Disabled; everything else comes from ClassicSkinThemeBase.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Glass Oceans")]
	[IncreaseCaptionHeight(true)]
	[RequiresWhiteCaptionIcons(IconDrawMode.None)]
	[Description("Vogbit_Forms_BonusSkinThemes_GlassOceansTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_GlassOceans")]
	[Name("Glass Oceans")]
	[ID("{5FB764BD-280D-4559-8B40-0B8E59C50409}")]
	public class GlassOceansSkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public GlassOceansSkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
