/*
 * Binds each theme class to a DevExpress skin name and applies that skin to look-and-feel objects.
 * A theme class carries its skin name as a SkinName attribute. The SkinThemeBase constructor reads
 * it once by reflection and keeps it in a field; the ThemeBase constructor runs first and reads
 * the other attributes. Each ApplyTo override sets that skin on its target's look-and-feel and
 * then refreshes the style settings. ClassicSkinThemeBase adds the ribbon step, and the sealed
 * theme classes below only carry attributes.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using UserLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel;

namespace Zenvidex.Fenvolin.Forms
{
  /// <summary>
  /// Attribute provides skin name.
  /// </summary>
  [ComVisible(false)]
  [AttributeUsage(AttributeTargets.Class)]
  public class SkinNameAttribute : Attribute
  {
    #region Private fields
    
    /// <summary>
    /// Fixed at construction and stored exactly as passed; the constructor does not check for null
    /// or empty text.
    /// </summary>
    private readonly string m_SkinName;
    
    #endregion
    
    #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="SkinNameAttribute"/> class.
        /// </summary>
        /// <param name="skinName">The skin name.</param>
    public SkinNameAttribute(string skinName)
    {
  m_SkinName = skinName;
    }
    
    #endregion
    
    #region Public properties
    
        /// <summary>
        /// Gets the skin name.
        /// </summary>
        /// <value>The name of the skin.</value>
    public string SkinName
        {
          get
          {
            return m_SkinName;
      }
    }
    
    #endregion
  }
  
  /// <summary>
  /// Provides default code and behavior for any skin based theme.
  /// </summary>
  [ComVisible(false)]
  public abstract class SkinThemeBase : ThemeBase
  {
    #region Private fields
    
    /// <summary>
    /// Resolved once per instance in the constructor and read by all four ApplyTo overrides, so
    /// every target this theme touches gets the same skin name.
    /// </summary>
    private readonly string _skinName;
    
    #endregion

    #region Constructors
    
    /// <summary>
    /// Initializes a new instance of the <see cref="SkinThemeBase"/> class.
    /// </summary>
    protected SkinThemeBase()
    {
// The inherit flag makes a SkinName declared on a base class count too. Because the attribute
// allows one instance, a declaration on the derived class hides a base one. For example,
// CaramelSkinTheme declares "Caramel" itself, so attrs[0] holds "Caramel".
object[] attrs = GetType().GetCustomAttributes(typeof(SkinNameAttribute), true);

// A concrete theme with no SkinName anywhere in its hierarchy throws here, so no instance is
// created. ThemeBase has already checked ID, Name, Caption and Description by this point, so a
// missing one of those would have thrown earlier.
if (attrs.Length == 0)
{
    // The message is the key text itself, passed without the Translate conversion that ThemeBase
    // uses.
    throw new System.NotImplementedException("Fenvolin_Forms_SkinThemeBase_SkinNameAttributeIsRequired");
} // if

// The direct cast holds because the lookup was filtered to SkinNameAttribute, and only the first
// element is read.
_skinName = ((SkinNameAttribute)attrs[0]).SkinName;
    }
    
    #endregion

    #region Methods
    
    /// <summary>
    /// Applies the theme to UserLookAndFeel instance.
    /// </summary>
    /// <param name="userLookAndFeel">The user look and feel instance.</param>
    protected override void ApplyToUserLookAndFeel(UserLookAndFeel userLookAndFeel)
    {
// The skin is set before UpdateStyleSettings is called, so the update runs with the new skin name
// in place.
userLookAndFeel.SetSkinStyle(_skinName);
userLookAndFeel.UpdateStyleSettings();
    }

    /// <summary>
    /// Applies the theme to DefaultLookAndFeel instance.
    /// </summary>
    /// <param name="defaultLookAndFeel">The default look and feel instance.</param>
    protected override void ApplyToDefaultLookAndFeel(DefaultLookAndFeel defaultLookAndFeel)
    {
// Same two steps as for UserLookAndFeel, applied to the LookAndFeel that this component holds.
defaultLookAndFeel.LookAndFeel.SetSkinStyle(_skinName);
defaultLookAndFeel.LookAndFeel.UpdateStyleSettings();
    }

    /// <summary>
    /// Applies the theme to BarManager instance.
    /// </summary>
    /// <param name="barManager">The bar manager instance.</param>
    protected override void ApplyToBarManager(BarManager barManager)
    {
// The skin goes to the LookAndFeel of the manager's controller rather than to the manager itself.
// GetController is called once for each of the two steps.
barManager.GetController().LookAndFeel.SetSkinStyle(_skinName);
barManager.GetController().LookAndFeel.UpdateStyleSettings();
    }

    /// <summary>
    /// Applies the theme to DockManager instance.
    /// </summary>
    /// <param name="dockManager">The dock manager.</param>
    protected override void ApplyToDockManager(DockManager dockManager)
    {
// As with the bar manager, both steps act on the LookAndFeel of the dock manager's Controller.
dockManager.Controller.LookAndFeel.SetSkinStyle(_skinName);
dockManager.Controller.LookAndFeel.UpdateStyleSettings();
    }

    #endregion
  }

  /// <summary>
  /// Provides default code and behavior for any skin based classic theme.
  /// </summary>
  public abstract class ClassicSkinThemeBase : SkinThemeBase
  {
    #region Methods

    /// <summary>
    /// Applies the theme to RibbonControl instance.
    /// </summary>
    /// <param name="ribbonControl">The ribbon control.</param>
    protected override void ApplyToRibbonControl(RibbonControl ribbonControl)
    {
// Only the command layout changes here; this method does not set a skin on the ribbon. Apply
// returns right after calling it for a RibbonControl.
ribbonControl.CommandLayout = CommandLayout.Classic;
    }

    #endregion
    
    #region Constructors
    
    /// <summary>
    /// Initializes a new instance of the <see cref="ClassicSkinThemeBase"/> class.
    /// </summary>
    protected ClassicSkinThemeBase()
    {
    }
    
    #endregion
  }

  /// <summary>
  /// Defines caramel skin theme.
  /// </summary>
  [Name("Caramel")]
  [Description("Fenvolin_Forms_SkinThemes_CaramelTheme")]
  [SkinName("Caramel")]
  [ID("{AFF4CE17-D621-492b-BD20-BF87CD0FA035}")]
  [Caption("Fenvolin_Forms_SkinThemes_Caramel")]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Bitmap)]
  public sealed class CaramelSkinTheme : ClassicSkinThemeBase
  {
  }

  /// <summary>
  /// Defines money twins skin theme.
  /// </summary>
  [Name("Money Twins")]
  [Description("Fenvolin_Forms_SkinThemes_MoneyTwinsTheme")]
  [SkinName("Money Twins")]
  [ID("{00F238D3-88E5-4d4c-8ED8-816B18FFBA10}")]
  [Caption("Fenvolin_Forms_SkinThemes_MoneyTwins")]
  [IncreaseCaptionHeight(true)]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Bitmap)]
  public sealed class MoneyTwinsSkinTheme : ClassicSkinThemeBase
  {
  }

  /// <summary>
  /// Defines lilian skin theme.
  /// </summary>
  [Name("Lilian")]
  [Description("Fenvolin_Forms_SkinThemes_LilianTheme")]
  [SkinName("Lilian")]
  [ID("{9F08DCFD-5545-403b-8FEA-DDC47576F1B4}")]
  [Caption("Fenvolin_Forms_SkinThemes_Lilian")]
  [IncreaseCaptionHeight(true)]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Bitmap)]
  public sealed class LilianSkinTheme : ClassicSkinThemeBase
  {
  }

  /// <summary>
  /// Defines maginary skin theme.
  /// </summary>
  [Name("iMaginary")]
  [Description("Fenvolin_Forms_SkinThemes_iMaginaryTheme")]
  [SkinName("iMaginary")]
  [ID("{AA9A56AB-DA31-48fa-86BD-0B7EA9CBA60C}")]
  [Caption("Fenvolin_Forms_SkinThemes_iMaginary")]
  [IncreaseCaptionHeight(true)]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Bitmap)]
  public sealed class MaginarySkinTheme : ClassicSkinThemeBase
  {
  }

  /// <summary>
  /// Defines the asphalt world skin theme.
  /// </summary>
  [Name("The Asphalt World")]
  [Description("Fenvolin_Forms_SkinThemes_TheAsphaltWorldTheme")]
  [SkinName("The Asphalt World")]
  [ID("{A4D024B8-5B34-4e1b-83AE-B541E1E9A2AF}")]
  [Caption("Fenvolin_Forms_SkinThemes_TheAsphaltWorld")]
  [IncreaseCaptionHeight(true)]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Bitmap)]
  public sealed class AsphaltWorldSkinTheme : ClassicSkinThemeBase
  {
  }

  /// <summary>
  /// Defines blue skin theme.
  /// </summary>
  [Name("Blue")]
  [Description("Fenvolin_Forms_SkinThemes_BlueTheme")]
  [SkinName("Blue")]
  [ID("{896AF67E-43AF-4fa1-8B4A-2ECD1A8578CE}")]
  [Caption("Fenvolin_Forms_SkinThemes_Blue")]
  [IncreaseCaptionHeight(true)]
  public sealed class BlueSkinTheme : ClassicSkinThemeBase
  {
  }

  /// <summary>
  /// Defines black skin theme.
  /// </summary>
  [Name("Black")]
  [Description("Fenvolin_Forms_SkinThemes_BlackTheme")]
  [SkinName("Black")]
  [ID("{2D5535F4-38EA-438e-97CC-FF737F9B0A06}")]
  [Caption("Fenvolin_Forms_SkinThemes_Black")]
  [IncreaseCaptionHeight(true)]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Bitmap)]
  public sealed class BlackSkinTheme : ClassicSkinThemeBase
  {
  }
}
