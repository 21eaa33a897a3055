/*
 * Registers the Office 2007 Blue skin as a theme that inherits the increased caption height and
 * all behaviour from Office2007SkinThemeBase.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Office 2007 Blue")]
	[Description("Vogbit_Forms_OfficeSkinThemes_Office2007BlueTheme")]
	[Caption("Vogbit_Forms_OfficeSkinThemes_Office2007Blue")]
	[Name("Office 2007 Blue")]
	[ID("{CC921342-2890-48c6-8546-D8A780528AB7}")]
	public class Office2007BlueSkinTheme : Office2007SkinThemeBase
	{
		#region Constructors

		public Office2007BlueSkinTheme()
			: base()
		{ }

		#endregion
	}
}
