/*
 * Hosts AssemblyFilesDataForm as its master form under the custom assemblies caption, adding no
 * logic of its own.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(AssemblyFilesDataForm))]
    [Caption("Fenvolin_Main_AssemblyFiles")]
    public class AssemblyFilesForm : PlugInForm
    {

        public AssemblyFilesForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
