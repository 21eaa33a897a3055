/*
 * The viewer source of FilesViewerForm: shows the file held in a row's Data field under the name
 * in its Name field, the two parameters the form declares.
 */
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    public class FileViewerSource : BaseViewerSource
    {
        public FileViewerSource(Zenvidex.Fenvolin.Data.Application app)
            : base(app, "Data", "Name")
        {
        }
    }
}
