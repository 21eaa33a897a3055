/*
 * Files detail form for a component, opened from ComponentFilesGridForm with an integer OwnerID.
 * All file handling comes from FilesForm, since nothing here is overridden.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [CaptionAttribute("Fenvolin_Main_FilesForm_Files")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File32")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File")]
  [DetailForm]
  [DetailFormParameter("OwnerID", PropertyType.Integer), MasterForm(typeof(ComponentFilesGridForm))]
  public class ComponentFilesForm : FilesForm
  {
    public ComponentFilesForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
