/*
 * Registers the Stardust skin as a selectable classic theme. Its attributes give the skin name,
 * text keys and a fixed ID, and no other behaviour is added.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Stardust")]
	[Description("Vogbit_Forms_BonusSkinThemes_StardustTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_Stardust")]
	[Name("Stardust")]
	[ID("{00052A8B-AE2B-4989-BC44-8BCCDD6C0527}")]
	public class StardustSkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public StardustSkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
