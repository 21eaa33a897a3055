/*
 * Registers the "Xmas 2008 Blue" skin as a classic theme that requests an increased caption
 * height. Its name and skin name must match exactly, including the spaces.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Xmas 2008 Blue")]
	[Description("Vogbit_Forms_BonusSkinThemes_Xmas2008BlueTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_Xmas2008Blue")]
	[Name("Xmas 2008 Blue")]
	[IncreaseCaptionHeight(true)]
	[ID("{22FBE98D-304D-45c6-A2D8-429A4EC2B0F8}")]
	public class XmasBlueSkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public XmasBlueSkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
