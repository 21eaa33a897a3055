/*
 * Declares the division screen entirely through attributes: caption, object type, multi data-view
 * style, an ID detail parameter, small and large icons from a resource, and DivisionGridForm as
 * its master.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using System.Data;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_Security_Division"),
     Fenvolin.Data.ObjectType(SystemObjectTypes.Divisions),
     ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged),
     DetailForm, DetailFormParameter("ID", PropertyType.LongInt),
     IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division"),
     LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division32"),
     MasterForm(typeof(DivisionGridForm))]
    public class DivisionForm : ObjectPlugInForm
    {
        /// <summary>
        /// Adds no behaviour beyond the base object form.
        /// </summary>
        public DivisionForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
