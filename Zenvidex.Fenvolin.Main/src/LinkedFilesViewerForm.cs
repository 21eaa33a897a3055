/*
 * Declares a detail form, with ViewerDetailForm as its master form, that shows a linked file
 * identified by an Integer ID through LinkedFilesViewerSource. Its attributes carry the behaviour,
 * and the constructors only forward to PlugInForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [ DetailFormParameter("ID", PropertyType.Integer), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewFile32"), DetailFormViewer(typeof(LinkedFilesViewerSource)), MasterForm(typeof(ViewerDetailForm)), DetailForm, IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewFile"), Caption("Fenvolin_Main_LinkedFilesViewerForm_ViewLinkedFile") ]
    public class LinkedFilesViewerForm : PlugInForm
    {
        public LinkedFilesViewerForm(IExtensibleApplication app) : base( app )
        {
        }
        public LinkedFilesViewerForm(IExtensibleApplication app, IPlugInFormParams startParams) : base( app, startParams )
        {
        }
    }
}
