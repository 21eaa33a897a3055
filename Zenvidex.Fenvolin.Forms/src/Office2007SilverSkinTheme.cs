/*
 * Registers the Office 2007 Silver skin as a theme that inherits the increased caption height and
 * all behaviour from Office2007SkinThemeBase.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Office 2007 Silver")]
	[Description("Vogbit_Forms_OfficeSkinThemes_Office2007SilverTheme")]
	[Caption("Vogbit_Forms_OfficeSkinThemes_Office2007Silver")]
	[Name("Office 2007 Silver")]
	[ID("{3B8CED49-0094-4fcb-A438-549B39374DE8}")]
	public class Office2007SilverSkinTheme : Office2007SkinThemeBase
	{
		#region Constructors

		public Office2007SilverSkinTheme()
			: base()
		{ }

		#endregion
	}
}
