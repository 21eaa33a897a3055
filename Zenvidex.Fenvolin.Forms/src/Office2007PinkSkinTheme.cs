/*
 * Registers the Office 2007 Pink skin as a theme that inherits the increased caption height and
 * all behaviour from Office2007SkinThemeBase.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Office 2007 Pink")]
	[Description("Vogbit_Forms_OfficeSkinThemes_Office2007PinkTheme")]
	[Caption("Vogbit_Forms_OfficeSkinThemes_Office2007Pink")]
	[Name("Office 2007 Pink")]
	[ID("{DBF65604-B787-4d14-A157-5A2F0BF47F8F}")]
	public class Office2007PinkSkinTheme : Office2007SkinThemeBase
	{
		#region Constructors

		public Office2007PinkSkinTheme()
			: base()
		{ }

		#endregion
	}
}
