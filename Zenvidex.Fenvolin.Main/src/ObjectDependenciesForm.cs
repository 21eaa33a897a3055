/*
 * Hosts the dependency list of ObjectDependenciesGridForm for an integer ObjectID. It adds three
 * detail tabs fed from the selected row: the properties of the object itself, the properties of
 * the related object, and the links of the related object.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{    
    [MasterForm(typeof(ObjectDependenciesGridForm))]  
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Dependence32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Dependence")]
    [Caption("Fenvolin_Main_Plugin_ObjectDependencies"), DetailForm, DetailFormParameter("ObjectID", PropertyType.Integer)]
    public class ObjectDependenciesForm : PlugInForm
    {
        public ObjectDependenciesForm(IExtensibleApplication app) : base(app) { }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm detailForm = AddDetailForm(typeof(ObjectPropertiesForm).ToString());
            // Clearing the mappings first means only the mapping added next feeds this tab.
            detailForm.Mappings.Clear();
            detailForm.Mappings.Add("ObjectID", "ObjectID");

            // The same form type is added a second time. Its ObjectID parameter now comes from the
            // row's RelatedObjectID, and it gets its own tab caption so the two property tabs can
            // be told apart.
            detailForm = AddDetailForm(typeof(ObjectPropertiesForm).ToString());
            detailForm.Mappings.Clear();
            detailForm.Mappings.Add("RelatedObjectID", "ObjectID");
            detailForm.TabCaption = (string)(Translate)"Fenvolin_Main_Plugin_RelatedObjectsProperties";

            detailForm = AddDetailForm(typeof(LinkedObjectsForm).ToString());
            detailForm.Mappings.Clear();
            // LinkedObjectsForm receives the related object's id through its OwnerID parameter.
            detailForm.Mappings.Add("RelatedObjectID", "OwnerID");
        }
    }
}
