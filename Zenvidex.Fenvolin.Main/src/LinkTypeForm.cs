/*
 * Registers an object-type plug-in screen for the system Link object type. It opens as a detail
 * form under LinkTypesGridForm and takes an integer ID parameter, and all its behaviour comes from
 * ObjectPlugInForm and these attributes.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Main
{          
    [ObjectType(SystemObjectTypes.LinkTypes)]
    [DetailForm, DetailFormParameter("ID", PropertyType.Integer)]
    [MasterForm(typeof(LinkTypesGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [Caption("Fenvolin_Main_LangId_LinkType")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkType"),LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkType32")]
    public class LinkTypeForm : ObjectPlugInForm
    {

        public LinkTypeForm(IExtensibleApplication app) : base(app) { }
    }
}
