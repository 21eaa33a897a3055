/*
 * Describes an application theme through class attributes and routes an object to the matching
 * styling step. The ThemeBase constructor reads the required ID, Name, Caption and Description
 * attributes by reflection and throws when one is missing. It then folds the four optional flag
 * attributes into an ApplicationThemeFeatures value. Apply checks the runtime type of its argument
 * and calls one abstract ApplyTo method that subclasses implement. For the two look-and-feel types
 * it also sets the process-wide rounded-corner setting from the features. All theme state is
 * read-only after construction.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using UserLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel;

namespace Zenvidex.Fenvolin.Forms
{
  /// <summary>
  /// Attribute provides indication if theme does not uses status section separator.
  /// </summary>
  [ComVisible(false)]
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class MissesStatusSectionSeparatorAttribute : Attribute
  {
    #region Private fields
    
    /// <summary>
    /// Stored as given. ThemeBase declares this attribute with false, and a derived class overrides
    /// that by declaring it itself, as Office2019SkinThemeBase and Office2019DarkSkinTheme do with
    /// true.
    /// </summary>
    private readonly bool m_Value;
    
    #endregion
    
    #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="MissesStatusSectionSeparatorAttribute"/> class.
        /// </summary>
        /// <param name="value">Attribute value.</param>
    public MissesStatusSectionSeparatorAttribute(bool value = true)
    {
  m_Value = value;
    }
    
    #endregion
    
    #region Public properties
    
        /// <summary>
        /// Gets the whether the theme does not uses status section separator.
        /// </summary>
    public bool Value
        {
          get
          {
            return m_Value;
      }
    }
    
    #endregion
  }

  /// <summary>
  /// Attribute provides indication if theme supports rounded windows.
  /// </summary>
  [ComVisible(false)]
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class RoundedWindowsCornersAttribute : Attribute
  {
    #region Private fields
    
    /// <summary>
    /// ThemeBase declares this attribute with false, and no other class in this document declares
    /// it, so every theme shown resolves to false.
    /// </summary>
    private readonly bool m_Value;
    
    #endregion
    
    #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="RoundedWindowsCornersAttribute"/> class.
        /// </summary>
        /// <param name="value">Attribute value.</param>
    public RoundedWindowsCornersAttribute(bool value = true)
    {
  m_Value = value;
    }
    
    #endregion
    
    #region Public properties
    
        /// <summary>
        /// Gets the whether the theme supports rounded windows.
        /// </summary>
    public bool Value
        {
          get
          {
            return m_Value;
      }
    }
    
    #endregion
  }

  /// <summary>
  /// Attribute provides indication of drawing icons in caption for this theme.
  /// </summary>
  [ComVisible(false)]
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class RequiresWhiteCaptionIconsAttribute : Attribute
  {
    #region Private fields
    
    /// <summary>
    /// The constructor defaults to Svg, so writing the attribute without an argument means Svg.
    /// Omitting the attribute entirely is different: ThemeBase then uses None.
    /// </summary>
    private readonly IconDrawMode m_Value;
    
    #endregion
    
    #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="RequiresWhiteCaptionIconsAttribute"/> class.
        /// </summary>
        /// <param name="value">Attribute value.</param>
    public RequiresWhiteCaptionIconsAttribute(IconDrawMode value = IconDrawMode.Svg)
    {
  m_Value = value;
    }
    
    #endregion
    
    #region Public properties
    
        /// <summary>
        /// Gets the icon draw mode.
        /// </summary>
    public IconDrawMode Value
        {
          get
          {
            return m_Value;
      }
    }
    
    #endregion
  }

  /// <summary>
  /// Attribute provides indication if teme increases caption height.
  /// </summary>
  [ComVisible(false)]
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class IncreaseCaptionHeightAttribute : Attribute
  {
    #region Private fields
    
    /// <summary>
    /// Defaults to true when the attribute is written without an argument. Absence of the attribute
    /// is read as false by ThemeBase.
    /// </summary>
    private readonly bool m_Value;
    
    #endregion
    
    #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="IncreaseCaptionHeightAttribute"/> class.
        /// </summary>
        /// <param name="value">Attribute value.</param>
    public IncreaseCaptionHeightAttribute(bool value = true)
    {
  m_Value = value;
    }
    
    #endregion
    
    #region Public properties
    
        /// <summary>
        /// Gets  whether the theme provides increased caption height.
        /// </summary>
    public bool Value
        {
          get
          {
            return m_Value;
      }
    }
    
    #endregion
  }

  /// <summary>
  /// Provides base class for any themes for this application.
  /// </summary>
  [ComVisible(false)]
  [RoundedWindowsCorners(false)]
  [MissesStatusSectionSeparator(false)]
  public abstract class ThemeBase : IApplicationTheme, IObjectListItem
  {
    #region Private fields
    
    /// <summary>
    /// All five fields are assigned only in the constructor and never change afterwards, so one
    /// instance always describes one fixed theme.
    /// </summary>
    private readonly Guid m_ID;
    private readonly string m_Name;
    private readonly string m_Caption;
    private readonly string m_Description;
    private readonly IApplicationThemeFeatures m_Features;

    #endregion
    
    #region Constructors
    
    /// <summary>
    /// Initializes a new instance of the <see cref="ThemeBase"/> class.
    /// </summary>
    protected ThemeBase()
    {
// Each lookup passes inherit true, so attributes declared on base classes also count. The four
// required attributes are checked in the order ID, Name, Caption, Description, and the first
// missing one throws.
object[] idAttrs = GetType().GetCustomAttributes(typeof(IDAttribute), true);

if (idAttrs.Length == 0)
{
    // The key is converted through the Translate cast and then cast to string before it becomes
    // the exception message.
    throw new NotImplementedException(
        (string)(Translate)"Fenvolin_Forms_ThemeBase_IDAttributeIsRequired");
} // if

m_ID = ((IDAttribute)idAttrs[0]).ID;

object[] nameAttrs = GetType().GetCustomAttributes(typeof(NameAttribute), true);

if (nameAttrs.Length == 0)
{
    throw new NotImplementedException(
        (string)(Translate)"Fenvolin_Forms_ThemeBase_NameAttributeIsRequired");
} // if

m_Name = ((NameAttribute)nameAttrs[0]).Name;

object[] captionAttrs = GetType().GetCustomAttributes(typeof(CaptionAttribute), true);

if (captionAttrs.Length == 0)
{
    throw new NotImplementedException(
        (string)(Translate)"Fenvolin_Forms_ThemeBase_CaptionAttributeIsRequired");
} // if

m_Caption = ((CaptionAttribute)captionAttrs[0]).Caption;

object[] descriptionAttrs = GetType().GetCustomAttributes(typeof(DescriptionAttribute), true);

if (descriptionAttrs.Length == 0)
{
    throw new NotImplementedException(
        (string)(Translate)"Fenvolin_Forms_ThemeBase_DescriptionAttributeIsRequired");
} // if

m_Description = ((DescriptionAttribute)descriptionAttrs[0]).Description;

// The optional flags never throw; if an attribute is absent, the flag becomes false or None. With
// one instance allowed, the most-derived declaration wins. Office2019DarkSkinTheme declares true
// itself, which hides ThemeBase's false, so the flag is true. CaramelSkinTheme declares nothing,
// so ThemeBase's false applies.
object[] missStatusSectionSeparatorAttrs =
    GetType().GetCustomAttributes(typeof(MissesStatusSectionSeparatorAttribute), true);
bool missesStatusSectionSeparator = missStatusSectionSeparatorAttrs.Length > 0 &&
                                    ((MissesStatusSectionSeparatorAttribute)missStatusSectionSeparatorAttrs[0]).Value;

// Only ThemeBase declares this attribute here, with false, so the result stays false unless a
// subclass declares it.
object[] roundedWindowsCornersAttrs = GetType().GetCustomAttributes(typeof(RoundedWindowsCornersAttribute), true);
bool roundedWindowsCorners = roundedWindowsCornersAttrs.Length > 0 &&
                             ((RoundedWindowsCornersAttribute)roundedWindowsCornersAttrs[0]).Value;

object[] requiresWhiteCaptionIconsAttrs = GetType().GetCustomAttributes(typeof(RequiresWhiteCaptionIconsAttribute), true);
// Absence maps to None. BlueSkinTheme declares no such attribute and gets None, while
// CaramelSkinTheme declares Bitmap and gets Bitmap.
IconDrawMode requiresWhiteCaptionIcons = requiresWhiteCaptionIconsAttrs.Length > 0
    ? ((RequiresWhiteCaptionIconsAttribute)requiresWhiteCaptionIconsAttrs[0]).Value
    : IconDrawMode.None;

object[] increaseCaptionHeightAttrs = GetType().GetCustomAttributes(typeof(IncreaseCaptionHeightAttribute), true);
// BlueSkinTheme declares the attribute without an argument and gets true; CaramelSkinTheme omits
// it and gets false.
bool increaseCaptionHeight = increaseCaptionHeightAttrs.Length > 0 &&
                             ((IncreaseCaptionHeightAttribute)increaseCaptionHeightAttrs[0]).Value;

// The flags are passed by position in this order: status separator, rounded corners, caption icon
// mode, caption height. Reordering the arguments would swap which flag means what.
m_Features = new ApplicationThemeFeatures(
    missesStatusSectionSeparator,
    roundedWindowsCorners,
    requiresWhiteCaptionIcons,
    increaseCaptionHeight);
    }
    
    #endregion

    #region Properties
    
    /// <summary>
    /// Gets the ID value.
    /// </summary>
    public Guid ID
        {
          get
          {
            return m_ID;
      }
    }

    /// <summary>
    /// Gets the name value.
    /// </summary>
    public string Name
        {
          get
          {
            return m_Name;
      }
    }

    /// <summary>
    /// Gets the caption value.
    /// </summary>
    public string Caption
        {
          get
          {
            return m_Caption;
      }
    }

    /// <summary>
    /// Gets the description value.
    /// </summary>
    public string Description
        {
          get
          {
            return m_Description;
      }
    }

    /// <summary>
    /// Gets the features.
    /// </summary>
    public IApplicationThemeFeatures Features
        {
          get
          {
            return m_Features;
      }
    }
    
    #endregion

    #region Methods
    
    /// <summary>
    /// Applies the theme to specified component.
    /// </summary>
    /// <param name="obj">The object to apply, if the object type could not be handled, nothing will happen.</param>
    public virtual void Apply(object obj)
    {
// The type tests run in sequence, and the first match returns, so each call runs at most one step.
// Null or an object of any other type fails every test, and the method does nothing.
if (obj is UserLookAndFeel userLookAndFeel)
{
    ApplyToUserLookAndFeel(userLookAndFeel);
    // WindowsFormsSettings is static, so this affects the whole process and not just the passed
    // object. The last look-and-feel themed decides the setting.
    WindowsFormsSettings.AllowRoundedWindowCorners = Features.RoundedWindowCorners ? DefaultBoolean.True : DefaultBoolean.False;
    return;
}

if (obj is DefaultLookAndFeel defaultLookAndFeel)
{
    ApplyToDefaultLookAndFeel(defaultLookAndFeel);
    WindowsFormsSettings.AllowRoundedWindowCorners = Features.RoundedWindowCorners ? DefaultBoolean.True : DefaultBoolean.False;
    return;
}

// Bar, dock and ribbon targets leave the rounded-corner setting as it was.
if (obj is BarManager barManager)
{
    ApplyToBarManager(barManager);
    return;
}

if (obj is DockManager dockManager)
{
    ApplyToDockManager(dockManager);
    return;
}

if (obj is RibbonControl ribbonControl)
{
    ApplyToRibbonControl(ribbonControl);
    return;
}
    }

    /// <summary>
    /// Applies the theme to UserLookAndFeel instance.
    /// </summary>
    /// <param name="userLookAndFeel">The user look and feel instance.</param>
    protected abstract void ApplyToUserLookAndFeel(UserLookAndFeel userLookAndFeel);

    /// <summary>
    /// Applies the theme to DefaultLookAndFeel instance.
    /// </summary>
    /// <param name="defaultLookAndFeel">The default look and feel instance.</param>
    protected abstract void ApplyToDefaultLookAndFeel(DefaultLookAndFeel defaultLookAndFeel);

    /// <summary>
    /// Applies the theme to BarManager instance.
    /// </summary>
    /// <param name="barManager">The bar manager instance.</param>
    protected abstract void ApplyToBarManager(BarManager barManager);

    /// <summary>
    /// Applies the theme to DockManager instance.
    /// </summary>
    /// <param name="dockManager">The dock manager.</param>
    protected abstract void ApplyToDockManager(DockManager dockManager);

    /// <summary>
    /// Applies the theme to RibbonControl instance.
    /// </summary>
    /// <param name="ribbonControl">The ribbon control.</param>
    protected abstract void ApplyToRibbonControl(RibbonControl ribbonControl);

    /// <summary>
    /// Gets the default theme name (this value is used in DevExpress library).
    /// </summary>
    public const string DefaultTheme = @"WXI Compact Gray";

    /// <summary>
    /// The list-item key is the Name attribute text rather than the ID, so changing a theme's Name
    /// changes its key.
    /// </summary>
    string IObjectListItem.HashCode => Name;
    
    #endregion
  }
}
