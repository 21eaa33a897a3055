/*
 * Registers the Valentine skin as a selectable classic theme. Its attributes give the skin name,
 * text keys and a fixed ID, and no other behaviour is added.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Valentine")]
	[Description("Vogbit_Forms_BonusSkinThemes_ValentineTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_Valentine")]
	[Name("Valentine")]
	[ID("{62BBF751-1A66-4610-BF90-3ED601EE8BD4}")]
	public class ValentineSkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public ValentineSkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
