/*
 * Groups the Office 2007 themes under ClassicSkinThemeBase and adds no behaviour of its own. The
 * increased caption height is declared once here, so each color subclass carries only its skin
 * name, text keys and ID.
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
	[IncreaseCaptionHeight(true)]
	public abstract class Office2007SkinThemeBase : ClassicSkinThemeBase
	{
		#region Constructors
		
		protected Office2007SkinThemeBase()
			: base()
		{ }

		#endregion

	}
}
