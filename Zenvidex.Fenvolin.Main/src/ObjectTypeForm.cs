/*
 * Marks ObjectTypesForm as an object-type plug-in screen with its own small and large icons, and
 * inherits its behaviour unchanged.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{  
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ObjectType"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ObjectType32")]
    public class ObjectTypeForm : ObjectTypesForm
    {
        public ObjectTypeForm(IExtensibleApplication app) : base(app) { }
    }
}
