/*
 * Registers the Office 2007 Black skin on the Office 2007 base, so it inherits the increased
 * caption height. White caption icons are set to Disabled, which the other Office 2007 colors do
 * not do.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Office 2007 Black")]
	[RequiresWhiteCaptionIcons(IconDrawMode.None)]
	[Description("Vogbit_Forms_OfficeSkinThemes_Office2007BlackTheme")]
	[Caption("Vogbit_Forms_OfficeSkinThemes_Office2007Black")]
	[Name("Office 2007 Black")]
	[ID("{7F2D3360-2661-4ce4-B901-D4E48D973837}")]
	public sealed class Office2007BlackSkinTheme : Office2007SkinThemeBase
	{
		#region Constructors

		public Office2007BlackSkinTheme()
			: base()
		{ }

		#endregion
	}
}
