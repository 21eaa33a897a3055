/*
 * Picks the grid's rows from the form parameters: a list of one bill-of-materials class's
 * documents, one object looked up by identifier, or nothing.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_Main_CalculatedDocumentsForm_CalculatedDocuments")]
public class CalculatedDocumentsGridForm(IExtensibleApplication app) : BaseCalcDocGridForm(app)
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override BizObjectList GetDataSource()
    {
        // List mode needs both the class ID and ID assigned; if either is missing, the
        // single-object lookup is tried instead.
        if (FormParams.NotAssigned("BillOfMaterialsClassID") || FormParams.NotAssigned("ID"))
        {
            // A null result leaves the grid empty.
            return FormParams.NotAssigned("ObjectGUID") ? null : DataApplication.General.GetObjectByID(FormParams["ObjectGUID"].AsLongInt);
        }

        // The catalog options are also read from the form parameters.
        return DataApplication.Inventory.CalculatedDocuments(FormParams["BillOfMaterialsClassID"].AsInteger, ObjectDataViewForm.GetCatalogOptions(FormParams));
    }
}
