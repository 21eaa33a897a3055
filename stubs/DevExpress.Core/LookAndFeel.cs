// Stands in for DevExpress (DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.UserSkins): look-and-feel settings that keep the chosen
// skin and palette and tell listeners when they change; WinForms paints with the system colours, so a skin maps each system colour to itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>A skin name with one of its palettes: SkinSvgPalette.WXICompact.Darkness and the like.</summary>
    public class SkinSvgPalette
    {
        public SkinSvgPalette(string skinName, string paletteName) { SkinName = skinName; PaletteName = paletteName; }
        public string SkinName { get; }
        public string PaletteName { get; }
        public override string ToString() => SkinName + (string.IsNullOrEmpty(PaletteName) ? "" : "/" + PaletteName);
        public static class WXICompact
        {
            public static SkinSvgPalette Default { get; } = new SkinSvgPalette(SkinStyle.WXICompact, "");
            public static SkinSvgPalette Darkness { get; } = new SkinSvgPalette(SkinStyle.WXICompact, "Darkness");
            public static SkinSvgPalette Sharpness { get; } = new SkinSvgPalette(SkinStyle.WXICompact, "Sharpness");
            public static SkinSvgPalette Clearness { get; } = new SkinSvgPalette(SkinStyle.WXICompact, "Clearness");
        }
        public static class Office2019Black { public static SkinSvgPalette Default { get; } = new SkinSvgPalette(SkinStyle.Office2019Black, ""); }
        public static class Office2019White { public static SkinSvgPalette Default { get; } = new SkinSvgPalette(SkinStyle.Office2019White, ""); }
        public static class Office2019Colorful { public static SkinSvgPalette Default { get; } = new SkinSvgPalette(SkinStyle.Office2019Colorful, ""); }
    }
    public static class SkinStyle
    {
        public const string WXICompact = "WXI Compact", Office2019Black = "Office 2019 Black", Office2019White = "Office 2019 White", Office2019Colorful = "Office 2019 Colorful";
    }

    /// <summary>Look-and-feel settings; an instance that uses the default look and feel reads its skin from UserLookAndFeel.Default.</summary>
    public class UserLookAndFeel
    {
        private static UserLookAndFeel _default;
        public static UserLookAndFeel Default => _default ?? (_default = new UserLookAndFeel { UseDefaultLookAndFeel = false });
        private string _skinName = "", _paletteName = "";
        private bool _useDefault = true, _useXP;
        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;
        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { Owner = owner; }
        public object Owner { get; }
        public UserLookAndFeel ParentLookAndFeel { get; set; }
        public event EventHandler StyleChanged;
        public string SkinName { get => _skinName; set { _skinName = value ?? ""; _useDefault = false; OnStyleChanged(); } }
        public bool UseDefaultLookAndFeel { get => _useDefault; set { _useDefault = value; OnStyleChanged(); } }
        public bool UseWindowsXPTheme { get => _useXP; set { _useXP = value; OnStyleChanged(); } }
        public LookAndFeelStyle Style { get => _style; set { _style = value; OnStyleChanged(); } }
        private UserLookAndFeel Active => _useDefault && this != _default ? (ParentLookAndFeel ?? Default).Active : this;
        public UserLookAndFeel ActiveLookAndFeel => Active;
        public string ActiveSkinName => Active._skinName;
        public LookAndFeelStyle ActiveStyle => Active._style;
        public void SetSkinStyle(string skinName) => SetSkinStyle(skinName, "");
        public void SetSkinStyle(string skinName, string paletteName)
        {
            _skinName = skinName ?? ""; _paletteName = paletteName ?? ""; _style = LookAndFeelStyle.Skin; _useDefault = false; OnStyleChanged();
        }
        public void SetSkinStyle(SkinSvgPalette palette) => SetSkinStyle(palette?.SkinName, palette?.PaletteName);
        public virtual void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            _skinName = source._skinName; _paletteName = source._paletteName; _useDefault = source._useDefault; _useXP = source._useXP; _style = source._style;
            OnStyleChanged();
        }
        public void UpdateStyleSettings() => OnStyleChanged();
        protected virtual void OnStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
        public override string ToString() => ActiveSkinName;
    }

    /// <summary>Component holding the application-wide look and feel (UserLookAndFeel.Default).</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }

}

namespace DevExpress.LookAndFeel.Helpers
{
    public class ControlUserLookAndFeel : UserLookAndFeel
    {
        public ControlUserLookAndFeel(System.Windows.Forms.Control owner) : base(owner) { }
    }
}

namespace DevExpress.Skins
{
    /// <summary>The colours of a skin: the system colour a skin element stands on maps to itself here.</summary>
    public class SkinColors
    {
        private readonly Dictionary<string, Color> _named = new Dictionary<string, Color>();
        public Color this[Color systemColor] => systemColor;
        public Color this[string name] { get => _named.TryGetValue(name, out var c) ? c : Color.Empty; set => _named[name] = value; }
        public Color GetColor(string name) => this[name];
        public Color GetColor(string name, Color defaultColor) => _named.TryGetValue(name, out var c) ? c : defaultColor;
    }
    public class Skin
    {
        public Skin(string name) { Name = name; }
        public string Name { get; }
        public SkinColors Colors { get; } = new SkinColors();
        public SkinColors Properties { get; } = new SkinColors();
    }
    public static class CommonSkins
    {
        private static readonly Dictionary<string, Skin> _skins = new Dictionary<string, Skin>();
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            var name = lookAndFeel?.ActiveSkinName ?? "";
            if (!_skins.TryGetValue(name, out var s)) _skins[name] = s = new Skin(name);
            return s;
        }
    }
    /// <summary>Switches on skinned form borders; WinForms draws native borders, so these record the choice only.</summary>
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }
        public static bool AllowMdiFormSkins { get; private set; }
        public static bool SkinHitTesting { get; private set; }
        public static void EnableFormSkins() => AllowFormSkins = true;
        public static void EnableMdiFormSkins() => AllowMdiFormSkins = true;
        public static void EnableSkinHitTesting() => SkinHitTesting = true;
        public static void EnableFormSkinsIfNotVista() { if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) EnableFormSkins(); }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>Registers the bonus skins: no skin painter here, so registering only records it.</summary>
    public static class BonusSkins
    {
        public static bool Registered { get; private set; }
        public static void Register() => Registered = true;
    }
}
