/*
 * Groups the Office 2016 themes under ClassicSkinThemeBase and adds no methods of its own. It sets
 * white caption icons to Normal, where several classic themes use Disabled. It also flags a
 * missing status section separator for all its subclasses.
 */
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.LookAndFeel.Helpers;

namespace Zenvidex.Fenvolin.Forms
{
	[RequiresWhiteCaptionIcons(Zenvidex.Fenvolin.Base.IconDrawMode.Svg)]
	[MissesStatusSectionSeparator(true)]
	public abstract class Office2016SkinThemeBase : ClassicSkinThemeBase
	{
		#region Constructors
		
		protected Office2016SkinThemeBase()
			: base()
		{ }

		#endregion
	}
}
