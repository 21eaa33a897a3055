/*
 * Shows a single linked file, chosen by the integer ID passed as the form parameter, with
 * LinkedFilesGridForm as its master; all other behaviour comes from BaseFilesForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[DetailForm]
[DetailFormParameter(nameof(LinkedFile.ID), PropertyType.Integer)]
[MasterForm(typeof(LinkedFilesGridForm))]
[Caption("Fenvolin_Main_LinkedFileForm")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile32")]
public class LinkedFileForm : BaseFilesForm
{
    public LinkedFileForm(IExtensibleApplication app) : base(app)
    {
    }
}
