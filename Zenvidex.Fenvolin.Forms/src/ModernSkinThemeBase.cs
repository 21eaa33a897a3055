/*
 * Base for modern themes, which apply a skin through an SVG palette supplied by each subclass.
 * Every Apply method sets that palette on its target's look-and-feel and then calls
 * UpdateStyleSettings so the change takes effect. The ribbon gets the command layout from
 * RibbonCommandLayout and a fixed Yellow color scheme. Rounded window corners are declared for all
 * subclasses.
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

namespace Zenvidex.Fenvolin.Forms
{
	[RoundedWindowsCorners(true)]
	public abstract class ModernSkinThemeBase : ThemeBase
	{
		#region Constructors
		
		protected ModernSkinThemeBase()
			: base()
		{ }
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Each subclass names its skin and palette here; every Apply method reads it on each call.
		/// </summary>
		protected abstract DevExpress.LookAndFeel.SkinSvgPalette SkinStyle
		{
			get;
		}
		
		protected virtual DevExpress.XtraBars.Ribbon.RibbonControlStyle RibbonStyle
		{
			get
			{
				return RibbonControlStyle.Office365;
			}
		}
		
		/// <summary>
		/// Classic by default; a subclass can override it to change the ribbon's command layout.
		/// </summary>
		protected virtual CommandLayout RibbonCommandLayout
		{
			get
			{
				return CommandLayout.Classic;
			}
		}
		
		#endregion
		#region Methods

		protected override void ApplyToBarManager(BarManager barManager)
		{
			// The controller is fetched twice, so both calls must return the same controller for
			// the update to cover the style just set.
			barManager.GetController().LookAndFeel.SetSkinStyle(SkinStyle);
    			barManager.GetController().LookAndFeel.UpdateStyleSettings();
  		}
		
		protected override void ApplyToDockManager(DockManager dockManager)
		{
			dockManager.Controller.LookAndFeel.SetSkinStyle(SkinStyle);
    			dockManager.Controller.LookAndFeel.UpdateStyleSettings();
		}
		
		protected override void ApplyToDefaultLookAndFeel(DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel)
		{
			defaultLookAndFeel.LookAndFeel.SetSkinStyle(SkinStyle);
    			defaultLookAndFeel.LookAndFeel.UpdateStyleSettings();
		}
		
		protected override void ApplyToUserLookAndFeel(DevExpress.LookAndFeel.UserLookAndFeel userLookAndFeel)
		{
			userLookAndFeel.SetSkinStyle(SkinStyle);
    			userLookAndFeel.UpdateStyleSettings();
		}
		
		protected override void ApplyToRibbonControl(RibbonControl ribbonControl)
		{
			ribbonControl.CommandLayout = RibbonCommandLayout;
			// The Yellow scheme is set here for every modern theme and cannot be changed by
			// overriding a property.
			ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
		}

		#endregion
	}
}
