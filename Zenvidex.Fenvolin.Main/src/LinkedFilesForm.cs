/*
 * Shows all linked files of one owner, chosen by the integer OwnerID passed as the form parameter,
 * under LinkedFilesGridForm; its behaviour comes from BaseFilesForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[DetailForm]
[DetailFormParameter(nameof(LinkedFile.OwnerID), PropertyType.Integer)]
[MasterForm(typeof(LinkedFilesGridForm))]
[Caption("Fenvolin_Main_LinkedFilesForm")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile32")]
public class LinkedFilesForm : BaseFilesForm
{
    public LinkedFilesForm(IExtensibleApplication app) : base(app)
    {
    }
}
