/*
 * Shows planned consumption entries in an XtraGrid whose columns are split into a resource band
 * and a nomenclature band. GetDataSource picks the list from the form parameters.
 * InitializeColumns builds the bands and points row editing at the entry editor. CreateNewItem
 * turns items picked in a selection dialog into saved entries and does nothing when no list was
 * loaded.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Форма списка плановых потреблений ресурсов.
    /// </summary>
    [Caption("Vogbit_Main_LangId_MaterialConsumptions")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class CalculatedResourceConsumptionsGridForm : DataViewForm
    {        
        public CalculatedResourceConsumptionsGridForm()
        { }

        public CalculatedResourceConsumptionsGridForm(IExtensibleApplication app)
            : base(app)
        { }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);

            // Rows opened for editing use the entry editor.
            EditFormType = typeof(CalculatedResourceConsumptionEditForm);

            // The cast throws unless the loaded data source is a CalculatedResourceConsumptions
            // list.
            var typedDataSource = (CalculatedResourceConsumptions)DataSource;                      
            // Each band gets the same key for its name and its caption; every column below is
            // placed in one of the two bands.
            var resourceBand = AddGridBand("Vogbit_Main_LangId_Resource", "Vogbit_Main_LangId_Resource");
            var nomBand = AddGridBand("Vogbit_Main_LangId_Nomenclature", "Vogbit_Main_LangId_Nomenclature");

            AddColumn(typedDataSource.ResourceQuantity, "Vogbit_Main_LangId_ResourceQuantity", resourceBand);
            AddColumn(typedDataSource.ResourceMeasureNotation, "Vogbit_Main_LangId_Measure", resourceBand);            
            AddColumn(typedDataSource.NomenclatureNotation, "Vogbit_Main_LangId_NomenclatureNotation", nomBand);
            AddColumn(typedDataSource.NomenclatureName, "Vogbit_Main_LangId_NomenclatureName", nomBand);
            AddColumn(typedDataSource.Quantity, "Vogbit_Main_LangId_ResourceQuantity", nomBand);
            AddColumn(typedDataSource.MeasureNotation, "Vogbit_Main_LangId_Measure", nomBand);
            AddColumn(typedDataSource.BatchNumber, "Vogbit_Main_LangId_Batch", nomBand);
            AddColumn(typedDataSource.SerialNumber, "Vogbit_Main_LangId_SerialNumber", nomBand);                        
        }

        protected override BizObjectList GetDataSource()
        {
            // Example: with CalculatedSpecificationID set, that specification's consumptions are
            // loaded. With it unset and CalculatedDocumentID set to 42, the object with ID 42 is
            // returned. With neither set, the result is null and CreateNewItem returns early.
            if (FormParams.NotAssigned("CalculatedSpecificationID"))
            {
                if (!FormParams.NotAssigned("CalculatedDocumentID"))
                    return DataApplication.General.GetObjectByID(FormParams["CalculatedDocumentID"].AsLongInt);
                else
                    return null;
            }
            return DataApplication.Inventory.CalculatedResourceConsumptions(FormParams["CalculatedSpecificationID"].AsLongInt);
        }

        protected override void CreateNewItem()
        {
            if (DataSource == null)
                return;

            // The selection dialog is opened with no parameters; only its master form's selected
            // items are used.
            var form = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(CalculatedSpecificationForSupplierAccSpecForm).ToString(), true);
            form.OpenForm(null);
            if (form.ShowDialog() == PlugInFormShowResult.Ok)
            {
                var items = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems;
                // Confirming with nothing selected adds no entries.
                if (items.Length == 0)
                    return;
                CalculatedResourceConsumption calcResCons = null;
                // Each picked item becomes its own saved entry, so selecting 3 items adds 3
                // entries, and the last one ends up as the current item.
                for (int i = 0; i < items.Length; i++)
                {
                    try
                    {
                        // The new entry is created, linked to the picked item's ID and saved. If
                        // any step throws, the entry is cancelled and the exception is rethrown,
                        // which stops the loop; entries saved in earlier iterations stay.
                        calcResCons = (CalculatedResourceConsumption)DataSource.AddNew();
                        var item = (NomenclatureItem)items[i];
                        calcResCons.NomenclatureID.AsLongInt = item.ID.AsLongInt;
                        calcResCons.Save();
                        // Called with the previous current item before the new entry replaces it.
                        NotifyScroll(CurrentItem);
                        CurrentItem = calcResCons;
                    }
                    catch
                    {
                        calcResCons?.Cancel();
                        throw;
                    }
                }
            }
        }
    }
}
