/*
 * Holds the resource keys for the add-in's localized captions and messages as constants. Each
 * value matches a resource name in AdminStrings, so changing a value breaks its lookup unless the
 * resource name changes too.
 */
namespace Zenvidex.Fenvolin.Admin
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class LangId
    {
        public const string Administration = "Fenvolin_Admin_Plugin_Administration";
        public const string Сatalogs = "Fenvolin_Admin_Plugin_Сatalogs";
        public const string Files = "Fenvolin_ProgramFiles";
        public const string FileAlreadyExists = "Fenvolin_Admin_FilesGridForm_FileAlreadyExists";
        public const string ProgramFilesBarButton = "Fenvolin_Admin_ProgramFilesBarButton";
        public const string FileProperties = "Fenvolin_Admin_LangId_FileProperties";
        public const string LoadFile = "Fenvolin_Admin_GridForm_LoadFile";
        public const string ExecutableModules = "Fenvolin_Admin_FilesGridForm_ExecutableModules";
    }
}
