/*
 * Pairs a plug-in host form for batches with the grid form it shows as its master. The grid picks
 * its data from form parameters. A positive ID loads that one record. Otherwise an
 * assigned NomenclatureID loads every batch of that item. With neither parameter, it returns null.
 * The grid then adds Number and Comment columns and names NomenclatureBatchEditForm as the form
 * used to edit a row.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Base;
    using Data;
    using Forms;
    
    /// <summary>
    /// Форма справочника.
    /// </summary>    
    [MasterForm(typeof(NomenclatureBatchesGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [DetailForm]
    [DetailFormParameter("NomenclatureID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch32")]
    [Caption("Fenvolin_Main_NomenclatureBatchsForm_NomenclatureBatchs")]
    [ObjectType(SystemObjectTypes.NomenclatureBatches)]
    public class NomenclatureBatchesForm : ObjectPlugInForm
    {        
        public NomenclatureBatchesForm(IExtensibleApplication app): 
            base(app)
        {
        }
    }

    /// <summary>
    /// Справочник.
    /// Режим справочника.
    /// </summary>    
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_NomenclatureBatchsForm_NomenclatureBatchs")]
    public class NomenclatureBatchesGridForm : ObjectDataViewForm
    {
        public NomenclatureBatchesGridForm(IExtensibleApplication app) : 
            base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            this.EditFormType = typeof(NomenclatureBatchEditForm);

            // Columns are read from DataSource, not from the module argument. The cast assumes the
            // loaded list is a NomenclatureBatches.
            var ds = (NomenclatureBatches)DataSource;
            this.DataControl.Columns.Add(ds.Number);
            this.DataControl.Columns.Add(ds.Comment);
        }

        protected override BizObjectList GetDataSource()
        {
            // An ID assigned as 0 fails the > 0 test, so control falls through to the
            // NomenclatureID branch.
            if (!this.FormParams.NotAssigned(FormParamName.BizObjectID) &&
                this.FormParams[FormParamName.BizObjectID].AsLongInt > 0)
            {
                return this.DataApplication.General.GetObjectByID(this.FormParams[FormParamName.BizObjectID].AsLongInt);
            }
            else if (!this.FormParams.NotAssigned("NomenclatureID"))
            {
                // NomenclatureID is only checked for presence, so any assigned value, zero
                // included, is passed to the batch query.
                return this.DataApplication.General.NomenclatureBatches(this.FormParams["NomenclatureID"].AsLongInt);
            }
            return null;
        }
    }
}
