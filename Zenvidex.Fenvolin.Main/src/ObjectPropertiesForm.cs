/*
 * Declares the properties screen for one object. It is a detail form taking an integer ObjectID
 * with ObjectPropertiesGridForm as its master, and ObjectDependenciesForm adds it twice with
 * different mappings.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(ObjectPropertiesGridForm))]
    [DetailForm, DetailFormParameter("ObjectID", PropertyType.Integer)]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Dependence32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Dependence")]
    [Caption("Fenvolin_Main_Plugin_ObjectProperties")]
    public class ObjectPropertiesForm : PlugInForm
    {

        /// <summary>The object parameter, and the property-definition UIDs the macro list is limited to.</summary>
        public const string OBJECT_ID = "ObjectID";
        public const string POSSIBLE_OBJECTUIDS = "AvailableTypes";

        public ObjectPropertiesForm(IExtensibleApplication app) : base(app) { }
    }
}
