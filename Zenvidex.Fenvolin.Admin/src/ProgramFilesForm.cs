/*
 * Declares the main plug-in form for program files. Its attributes supply the caption key and icon
 * resources, and name ProgramFilesGridForm as its master form.
 */
namespace Zenvidex.Fenvolin.Admin
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    [CaptionAttribute("Fenvolin_ProgramFiles"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ProgramFiles"), MainForm, MasterForm(typeof(ProgramFilesGridForm)), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ProgramFiles32")]
    public class ProgramFilesForm : PlugInForm
    {
        public ProgramFilesForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
