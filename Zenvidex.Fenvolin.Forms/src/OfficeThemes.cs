using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
  /// <summary>
  /// Office 2016 Dark skin theme.
  /// </summary>
  [Name(@"Office 2016 Dark")]
  [Description("Fenvolin_Forms_OfficeSkinThemes_Office2016DarkTheme")]
  [ID("{C6BB9E21-9831-4E97-B235-9E66E4B95B0A}")]
  [Caption("Fenvolin_Forms_OfficeSkinThemes_Office2016Dark")]
  [SkinName("Office 2016 Dark")]
  public class Office2016DarkSkinTheme : Office2016SkinThemeBase
  {
  }
  
  /// <summary>
  /// Office 2016 Black skin theme.
  /// </summary>
  [Name(@"Office 2016 Black")]
  [Description("Fenvolin_Forms_OfficeSkinThemes_Office2016BlackTheme")]
  [ID("{82686BE6-525B-4C7A-BFBE-14C28300CF53}")]
  [Caption("Fenvolin_Forms_OfficeSkinThemes_Office2016Black")]
  [SkinName("Office 2016 Black")]
  public class Office2016BlackSkinTheme : Office2016SkinThemeBase
  {
  }
  
  /// <summary>
  /// Base class for Office-like themes.
  /// </summary>
  [MissesStatusSectionSeparator(true)]
  public abstract class Office2019SkinThemeBase : ModernSkinThemeBase
  {
  }
  
  /// <summary>
  /// Office 2019 Black skin theme.
  /// </summary>
  [Name(@"Office 2019 Black")]
  [Description("Fenvolin_Forms_OfficeSkinThemes_Office2019BlackDescription")]
  [ID("{81AB73BB-26C8-4E81-ABE6-DC8437BAD773}")]
  [Caption("Fenvolin_Forms_OfficeSkinThemes_Office2019Black")]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Svg)]
  public class Office2019BlackSkinTheme : Office2019SkinThemeBase
  {
    /// <summary>
    /// Skin style.
    /// </summary>
    protected override DevExpress.LookAndFeel.SkinSvgPalette SkinStyle => DevExpress.LookAndFeel.SkinSvgPalette.Office2019Black.Default;
  }
  
  /// <summary>
  /// Office 2019 Light skin theme.
  /// </summary>
  [Name(@"Office 2019 Light")]
  [Description("Fenvolin_Forms_OfficeSkinThemes_Office2019LightDescription")]
  [ID("{6D86E43B-8F2F-4614-A583-544026D4CBFD}")]
  [Caption("Fenvolin_Forms_OfficeSkinThemes_Office2019Light")]
  public class Office2019LightSkinTheme : Office2019SkinThemeBase
  {
    /// <summary>
    /// Skin style.
    /// </summary>
    protected override DevExpress.LookAndFeel.SkinSvgPalette SkinStyle => DevExpress.LookAndFeel.SkinSvgPalette.Office2019White.Default;
  }
  
  /// <summary>
  /// Office 2019 Dark Gray skin theme.
  /// </summary>
  [Name(@"Office 2019 Dark Gray")]
  [Description("Fenvolin_Forms_OfficeSkinThemes_Office2019DarkDescription")]
  [ID("{44DAD6F9-6773-4D9C-B497-18AD23EF0413}")]
  [SkinName("Office 2019 Dark Gray")]
  [Caption("Fenvolin_Forms_OfficeSkinThemes_Office2019Dark")]
  [MissesStatusSectionSeparator(true)]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Svg)]
  public class Office2019DarkSkinTheme : ClassicSkinThemeBase
  {
  }
  
  /// <summary>
  /// Office 2019 Gray skin theme.
  /// </summary>
  [Name(@"Office 2019 Gray")]
  [Description("Fenvolin_Forms_OfficeSkinThemes_Office2019GrayDescription")]
  [ID("{601F0727-C339-4F9B-A9F8-BEABD5544884}")]
  [Caption("Fenvolin_Forms_OfficeSkinThemes_Office2019Gray")]
  [RequiresWhiteCaptionIcons(Base.IconDrawMode.Svg)]
  public class Office2019GraySkinTheme : Office2019SkinThemeBase
  {
    /// <summary>
    /// Skin style.
    /// </summary>
    protected override DevExpress.LookAndFeel.SkinSvgPalette SkinStyle => DevExpress.LookAndFeel.SkinSvgPalette.Office2019Colorful.Default;
  }
}
