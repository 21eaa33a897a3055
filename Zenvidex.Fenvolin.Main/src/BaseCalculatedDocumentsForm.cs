/*
 * A detail-only object plug-in form for the calculated documents of one object, with no code of
 * its own. Its attributes bind it to the calculated document object type, to its master grid and
 * to an integer ObjectID parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
[MasterForm(typeof(BaseCalculatedDocumentsGridForm))]
[ObjectType(SystemObjectTypes.CalculatedDocuments)]
[Caption("Fenvolin_Main_BaseCalculatedDocumentsForm_BaseCalculatedDocuments")]
[DetailForm]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32")]
[DetailFormParameter("ObjectID", PropertyType.LongInt)]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument")]
public class BaseCalculatedDocumentsForm : ObjectPlugInForm
{
    public BaseCalculatedDocumentsForm(IExtensibleApplication app)
        : base(app)
    {
    }
}
