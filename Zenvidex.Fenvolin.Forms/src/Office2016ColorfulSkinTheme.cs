/*
 * Registers the Office 2016 Colorful skin. Normal white caption icons and the missing status
 * separator flag come from Office2016SkinThemeBase.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Office 2016 Colorful")]
	[Description("Vogbit_Forms_OfficeSkinThemes_Office2016ColorfulTheme")]
	[Caption("Vogbit_Forms_OfficeSkinThemes_Office2016Colorful")]
	[Name("Office 2016 Colorful")]
	[ID("{B5A1895C-AB8F-4F1A-9E0A-A09DB957A3AE}")]
	public class Office2016ColorfulSkinTheme : Office2016SkinThemeBase
	{
		#region Constructors
		
		public Office2016ColorfulSkinTheme()
			: base()
		{ }

		#endregion
	}
}
