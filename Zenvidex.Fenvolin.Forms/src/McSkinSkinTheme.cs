/*
 * Registers the McSkin skin as a classic theme. It is flagged as missing the status section
 * separator and as using rounded window corners, and white caption icons are set to Disabled. No
 * behaviour is added beyond ClassicSkinThemeBase.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Vogbit = Zenvidex.Fenvolin.Base;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Skins;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("McSkin")]
	[MissesStatusSectionSeparator(true)]
	[RequiresWhiteCaptionIcons(IconDrawMode.None)]
	[RoundedWindowsCorners(true)]
	[Description("Vogbit_Forms_BonusSkinThemes_McSkinTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_McSkin")]
	[Name("McSkin")]
	[ID("{F4EC8237-0EC2-4aa2-8141-9A586C147EC3}")]
	public class McSkinSkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public McSkinSkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
