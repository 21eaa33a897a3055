/*
 * Shows a grid of material consumptions and lets the user add new ones by picking nomenclature
 * items. GetDataSource loads the lines of one accounting specification row, or else a single
 * object by ID, or else nothing. InitializeColumns casts that list to lay out resource and
 * nomenclature column bands, and it sets the edit form opened for a row. CreateNewItem shows the
 * nomenclature grid as a modal picker. It then adds and saves one consumption for each picked
 * item, moving the current row onto each new record.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - список расходных материалов.
    /// </summary>
    [Caption("Vogbit_Main_LangId_MaterialConsumptions")]
    [DataControlStyle(DataControlStyle.GridView, 
        AllowedDataControlStyle.GridView)]
    public class AccountingResourceConsumptionsGridForm : DataViewForm
    {
        #region Public Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        public AccountingResourceConsumptionsGridForm()
        { }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public AccountingResourceConsumptionsGridForm(IExtensibleApplication app)
            : base(app)
        { }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Инициализирует данные.
        /// </summary>
        /// <param name="module">Тип источника данных.</param>
        protected override void InitializeColumns(BizObjectList module)
        {
            // Base setup runs before the columns are added. The cast below requires the data
            // source to be AccountingResourceConsumptions, so the GetObjectByID path in
            // GetDataSource has to yield that type too.
            base.InitializeColumns(module);
            //Устанавливаем форму редактирования свойств записи
            EditFormType = typeof(AccountingResourceConsumptionEditForm);
            
            // Настраиваем отображение колонок.
            AccountingResourceConsumptions usedResources = (AccountingResourceConsumptions)DataSource;

            // The first band holds the resource quantity and measure. The second holds
            // nomenclature notation, name, its own quantity and measure, batch and serial number.
            IGridBand resourceBand = AddGridBand("{3892FA87-BCC4-4AAB-8F71-065FC242A5AC}", "{3892FA87-BCC4-4AAB-8F71-065FC242A5AB}");
            IGridBand nomenclatureBand = AddGridBand("{3892FA87-BCC4-4AAB-8F71-065FC242A5AD}", "{3892FA87-BCC4-4AAB-8F71-065FC242A5AA}");
            // The Quantity and Measure captions appear once in each band, so only the band tells
            // resource units apart from nomenclature units.
            AddColumn(usedResources.ResourceQuantity, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Quantity", resourceBand);
            AddColumn(usedResources.ResourceMeasureNotation, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Measure", resourceBand);
            AddColumn(usedResources.NomenclatureNotation, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Notation", nomenclatureBand);
            AddColumn(usedResources.NomenclatureName, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Name", nomenclatureBand);
            AddColumn(usedResources.Quantity, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Quantity", nomenclatureBand);
            AddColumn(usedResources.MeasureNotation, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Measure", nomenclatureBand);
            AddColumn(usedResources.BatchNumber, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#LangId_BatchNumber", nomenclatureBand);
            AddColumn(usedResources.SerialNumber, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#LangId_SerialNumber", nomenclatureBand);
        }

        /// <summary>
        /// Возвращает источник данных.
        /// </summary>
        /// <returns>Источник данных.</returns>
        protected override BizObjectList GetDataSource()
        {
            // The specification ID takes priority. The ID parameter is consulted only when no
            // specification ID is given.
            if (FormParams.NotAssigned(BizObjectListParameters.AccountingSpecificationID))
            {
                // With neither parameter assigned the form has no data source. CreateNewItem
                // treats a null source as nothing to add to.
                return FormParams.NotAssigned("ID")
                    ? null : DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
            }
            return DataApplication.Inventory.AccountingResourceConsumptions(FormParams[BizObjectListParameters.AccountingSpecificationID].AsLongInt);
        }

        /// <summary>
        /// Создает новый расходный материал.
        /// </summary>
        protected override void CreateNewItem()
        {
            // Adding needs a list to add to, which is missing when both form parameters were
            // absent.
            if (DataSource == null)
                return;
            // The nomenclature grid form is taken from the application and shown as a modal
            // picker. A Cancel result returns at once.
            IPlugInForm nomenclatureForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(NomenclatureGridForm).ToString(), true);
            nomenclatureForm.OpenForm(null);
            if (nomenclatureForm.ShowDialog() == PlugInFormShowResult.Cancel)
                return;
            // The picked items are read from the picker's master form. That form must be an
            // IPlugInDataForm inside an IPlugInMultiForm, or these casts throw.
            BizObject[] nomenclatures = ((IPlugInDataForm)((IPlugInMultiForm)nomenclatureForm).MasterForm).SelectedItems;
            if (nomenclatures.Length == 0)
                return;
            // Each picked item is added and saved on its own. With three items picked, three
            // records are saved in turn, and a failure on the second leaves the first already
            // saved.
            for (int i = 0; i < nomenclatures.Length; i++)
            {
                AccountingResourceConsumption usedResource = null;
                try
                {
                    usedResource = (AccountingResourceConsumption)DataSource.AddNew();
                    usedResource.NomenclatureID.AsLongInt = ((NomenclatureItem)nomenclatures[i]).ID.AsLongInt;
                    usedResource.Save();
                    // NotifyScroll is given the previous current item before CurrentItem moves to
                    // the new record.
                    NotifyScroll(CurrentItem);
                    CurrentItem = usedResource;
                }
                catch
                {
                    // Only the record from this pass is cancelled. Records saved in earlier passes
                    // stay, and the exception is rethrown unchanged.
                    if (usedResource != null)
                        usedResource.Cancel();
                    throw;
                }
            }
        }
        #endregion
    }
}
