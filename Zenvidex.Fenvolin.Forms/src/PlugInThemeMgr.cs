/*
 * Keeps a process-wide static catalogue of application themes found by reflection. RegisterThemes
 * creates an instance of every exported, non-abstract theme class in an assembly, adds it to a
 * caption-sorted list and a caption lookup, then picks the active theme. Lookups by name or
 * caption fall back to that active theme when nothing matches; lookup by index does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using System.Reflection;

namespace Zenvidex.Fenvolin.Forms
{
	internal static class PlugInThemeMgr
    {
        /// <summary>
        /// Re-sorted by caption after each RegisterThemes call, so indexes can shift when another
        /// assembly is registered.
        /// </summary>
        private static readonly ObjectList<IApplicationTheme> Themes
            = new ObjectList<IApplicationTheme>();
        /// <summary>
        /// Keyed by Caption; a duplicate caption makes Dictionary.Add throw after the theme has
        /// already entered Themes.
        /// </summary>
        private static readonly Dictionary<string, IApplicationTheme> ThemeByCaptions
            = new Dictionary<string, IApplicationTheme>();

		#region Properties
        // Names of the common (application) settings, registered by ApplicationSettings.
        internal const string ApplicationThemePropertyId = "ApplicationTheme";
        internal const string ApplicationStylePropertyId = "ApplicationStyle";
        internal const string ShowToolBarPropertyId = "ShowToolBar";
        internal const string ShowToolBarChargedPropertyId = "ShowToolBarChanged";
        internal const string ExitWithoutConfirmationPropertyId = "ExitWithoutConfirmation";
        internal const string SaveCommonSettingsPropertyId = "SaveCommonSettings";
        internal const string OpenEditDialogLockedPropertyId = "OpenEditDialogLocked";

        internal static int Count
        {
            get { return Themes.Count; }
        }

        internal static IApplicationTheme ActiveTheme { get; private set; }
		#endregion Properties

		#region Methods
		internal static void RegisterThemes(Assembly assembly)
        {
            foreach (var classType in assembly.GetExportedTypes())
            {
                if (!classType.IsAbstract && (classType.GetInterface(typeof(IApplicationTheme).ToString()) != null))
                    RegisterTheme(classType);
            }

            Themes.Sort(new ThemeComparer());

            IApplicationTheme theme;
            // Prefers the theme named Consts.DefaultThemeName, then the first by caption, then
            // null when no theme exists.
            ActiveTheme = Themes.TryGetValue(Consts.DefaultThemeName, out theme) ? theme : Themes.FirstOrDefault();
        }

	    private class ThemeComparer : IComparer<IApplicationTheme>
	    {
	        /// <summary>
	        /// Null sorts before any theme; other themes order by ordinal, case-sensitive caption
	        /// comparison.
	        /// </summary>
	        public int Compare(IApplicationTheme x, IApplicationTheme y)
	        {
	            if (x == null)
	            {
	                if (y != null)
	                    return -1;
	                return 0;
	            }

	            if (y == null)
	                return 1;

                return String.CompareOrdinal(x.Caption, y.Caption);
	        }
	    }

	    private static void RegisterTheme(IApplicationTheme theme)
		{
            // A caption is required because it is the key in ThemeByCaptions.
            if ((theme == null) || String.IsNullOrEmpty(theme.Caption))
			    throw new NotSupportedException();

		    Themes.Add(theme);
		    ThemeByCaptions.Add(theme.Caption, theme);
		}

		private static void RegisterTheme(Type themeType)
		{
            RegisterTheme((IApplicationTheme)FastActivator.CreateInstance(themeType));
		}

		internal static IApplicationTheme GetTheme(string name)
		{
            IApplicationTheme result;
            return Themes.TryGetValue(name, out result) ? result : ActiveTheme;
		}

        internal static IApplicationTheme GetTheme(int index)
        {
            // Unlike the name and caption lookups, this has no ActiveTheme fallback.
            return Themes[index];
        }

		internal static IApplicationTheme GetThemeByDisplayText(string text)
		{
		    IApplicationTheme result;
		    // A null text makes Dictionary.TryGetValue throw ArgumentNullException rather than
		    // fall back.
		    return ThemeByCaptions.TryGetValue(text, out result) ? result : ActiveTheme;
		}
		#endregion Methods
    }

    [AttributeUsage(AttributeTargets.Class)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class PlugInFormAttribute : Attribute
	{
        private readonly Type _formType;

        /// <summary>
        /// Form types that do not implement IPlugInForm are rejected; attribute constructors run
        /// when the attribute is read through reflection, so the exception surfaces then. A null
        /// formType throws NullReferenceException.
        /// </summary>
        protected PlugInFormAttribute(Type formType)
		{
            if (formType.GetInterface(typeof(IPlugInForm).ToString()) == null)
                throw new NotSupportedException();
            _formType = formType;
		}

        public Type FormType 
        { get { return _formType; } }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class BrowserFormAttribute : PlugInFormAttribute
	{
        public BrowserFormAttribute(Type formType)
            : base(formType)
		{ }
	}

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class MasterFormAttribute : PlugInFormAttribute
	{
        public MasterFormAttribute(Type formType)
            : base(formType)
		{ }
	}
}
