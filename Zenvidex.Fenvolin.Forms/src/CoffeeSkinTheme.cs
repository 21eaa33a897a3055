/*
 * Registers the Coffee skin as a selectable theme, with all behaviour inherited from
 * ClassicSkinThemeBase and identified by its attributes.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[SkinName("Coffee")]
	[Description("Vogbit_Forms_BonusSkinThemes_CoffeeTheme")]
	[Caption("Vogbit_Forms_BonusSkinThemes_Coffee")]
	[Name("Coffee")]
	[ID("{CA77CB9D-576D-4970-949B-4DF5D21EE9B4}")]
	public sealed class CoffeeSkinTheme : ClassicSkinThemeBase
	{
		#region Constructors
		
		public CoffeeSkinTheme()
			: base()
		{ }
		
		#endregion
	}
}
