/*
 * Declares a detail form, with ViewerDetailForm as its master form, that shows a file passed as a
 * Name string and Binary Data through FileViewerSource. Its attributes carry the behaviour, and
 * the constructors only forward to PlugInForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [ DetailFormParameter("Name", PropertyType.Text), DetailFormParameter("Data", PropertyType.Binary), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewFile32"), DetailFormViewer(typeof(FileViewerSource)), MasterForm(typeof(ViewerDetailForm)), DetailForm, IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewFile"), Caption("Fenvolin_Main_FilesViewerForm_ViewFile") ]
    public class FilesViewerForm : PlugInForm
    {
        public FilesViewerForm(IExtensibleApplication app) : base( app )
        {
        }
        public FilesViewerForm(IExtensibleApplication app, IPlugInFormParams startParams) : base( app, startParams )
        {
        }
    }
}
