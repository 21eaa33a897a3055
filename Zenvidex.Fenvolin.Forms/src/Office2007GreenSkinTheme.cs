/*
 * Registers the Office 2007 Green skin as a theme that inherits the increased caption height and
 * all behaviour from Office2007SkinThemeBase.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Office 2007 Green")]
	[Description("Vogbit_Forms_OfficeSkinThemes_Office2007GreenTheme")]
	[Caption("Vogbit_Forms_OfficeSkinThemes_Office2007Green")]
	[Name("Office 2007 Green")]
	[ID("{3DBE109A-F395-49b1-8801-DB166B09F546}")]
	public class Office2007GreenSkinTheme : Office2007SkinThemeBase
	{
		#region Constructors

		public Office2007GreenSkinTheme()
			: base()
		{ }

		#endregion
	}
}
