namespace Zenvidex.Fenvolin.Admin.Lang
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class AdminStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal AdminStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => 
                resourceCulture;
            set => 
                resourceCulture = value;
        }

        internal static string Fenvolin_Admin_FilesGridForm_ExecutableModules
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_FilesGridForm_ExecutableModules", resourceCulture);
        }

        internal static string Fenvolin_Admin_FilesGridForm_FileAlreadyExists
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_FilesGridForm_FileAlreadyExists", resourceCulture);
        }

        internal static string Fenvolin_Admin_GridForm_LoadFile
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_GridForm_LoadFile", resourceCulture);
        }

        internal static string Fenvolin_Admin_LangId_FileProperties
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_LangId_FileProperties", resourceCulture);
        }

        internal static string Fenvolin_Admin_Plugin_Administration
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_Plugin_Administration", resourceCulture);
        }

        internal static string Fenvolin_Admin_Plugin_Сatalogs
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_Plugin_Сatalogs", resourceCulture);
        }

        internal static string Fenvolin_Admin_ProgramFilesBarButton
        {
            get => 
                ResourceManager.GetString("Fenvolin_Admin_ProgramFilesBarButton", resourceCulture);
        }

        internal static string Fenvolin_ProgramFiles
        {
            get => 
                ResourceManager.GetString("Fenvolin_ProgramFiles", resourceCulture);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                ResourceManager manager = resourceMan;
                if (ReferenceEquals(null, manager))
                {
                    manager = new ResourceManager("Zenvidex.Fenvolin.Admin.Lang.AdminStrings", typeof(AdminStrings).Assembly);
                    resourceMan = manager;
                    return resourceMan;
                }
                return manager;
            }
        }
    }
}
