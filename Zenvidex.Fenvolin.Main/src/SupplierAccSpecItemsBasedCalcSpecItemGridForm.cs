/*
 * Defines a grid of accounting specification lines and a variant that lists supplier specification
 * lines for one calculated document item. The base grid lays out sort, nomenclature, result and
 * registry card bands. When a scrolled master supplies a supplier specification ID, the base grid
 * copies it into its own form parameters. The derived grid combines that ID with a nomenclature ID
 * to choose its data source. If either ID is missing it falls back to the base source.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - расчетная спецификация.
    /// </summary>
    [Caption("Vogbit_Main_LangId_SupplierAccountingSpecification")]
    public class SupplierAccSpecItemsBasedCalcSpecItemGridForm : BaseAccountingSpecificationGridForm
    {
        #region Public Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SupplierAccSpecItemsBasedCalcSpecItemGridForm()
        { }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public SupplierAccSpecItemsBasedCalcSpecItemGridForm(IExtensibleApplication app)
            : base(app)
        { }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Возвращает источник данных.
        /// </summary>
        /// <returns>Источник данных.</returns>
        protected override BizObjectList GetDataSource()
        {
            // Both parameters are required. For example, a supplier specification ID without a
            // NomenclatureID still falls back to the base grid's source.
            if (FormParams.NotAssigned(Const.CalcItemIDParam) || FormParams.NotAssigned(Const.ItemIDParam))
                return base.GetDataSource();

            // The lines are filtered by the supplier specification and by the nomenclature item of
            // the calculated document line.
            return DataApplication.Inventory.SupplierAccSpecByCalcSpec(
                FormParams[Const.CalcItemIDParam].AsLongInt,
                FormParams[Const.ItemIDParam].AsLongInt);
        }
        #endregion
    }

	/// <summary>
	/// Вогбит - список строк бухгалтерской спецификации.
	/// </summary>
	[Caption("Vogbit_Main_AccountingSpecificationForm_AccountingDocumentSpecification")]
	[DataControlStyle(DataControlStyle.GridView, 
		AllowedDataControlStyle.GridView)]
	public class BaseAccountingSpecificationGridForm : DataViewForm
	{
		#region Public Constructors

		/// <summary>
		/// Конструктор.
		/// </summary>
		public BaseAccountingSpecificationGridForm()
		{}

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="app">Приложение.</param>
		public BaseAccountingSpecificationGridForm(IExtensibleApplication app): base(app)
		{}
		#endregion

        #region Protected Methods

        /// <summary>
        /// Обрабатывает сообщение об изменении текущей записи.
        /// </summary>
        /// <param name="e">Агрегат аргументов события.</param>
        protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
        {
            // The ID is copied only when the master has a selected item and supplies the
            // parameter; otherwise the earlier value is kept. The copy comes before the base
            // handler, so whatever that handler does with the form parameters already sees the new
            // ID.
            if (e.SelectedItem != null
                 && PlugInFormParams.ContainsParam(e.FormParams, Const.CalcItemIDParam))
                FormParams[Const.CalcItemIDParam].AsLongInt = e.FormParams[Const.CalcItemIDParam].AsLongInt;
            base.ProcessNotifyScroll(e);
        }
		/// <summary>
		/// Инициализирует данные.
		/// </summary>
		/// <param name="module">Тип источника данных.</param>
		protected override void InitializeColumns(BizObjectList module)
		{
			// EditFormType and these columns apply to every grid derived from this class,
			// including the supplier variant, which does not override InitializeColumns. The cast
			// below requires each GetDataSource result to implement IAccountingSpecification.
			base.InitializeColumns(module);
            //Устанавливаем форму редактирования свойств записи
            EditFormType = typeof(AccountingSpecificationEditForm);
            //Настраиваем отображение колонок.
            IAccountingSpecification spec = (IAccountingSpecification)DataSource;
            
            // There are four bands: sort order alone, nomenclature notation and name, result
            // quantity, sum and comment, and registry card number, cost, measure, batch and serial
            // number.
            IGridBand sortColBand = AddGridBand("{3892FA87-BCC4-4AAB-8F71-065FC242A5AC}", "");
            IGridBand nomenclatureBand = AddGridBand("{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Nomenclature", "{3892FA87-BCC4-4AAB-8F71-065FC242A5AB}");
			IGridBand resultBand = AddGridBand("{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Result", "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Result");
			IGridBand warehouseBand = AddGridBand("{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#RegistryCard", "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#RegistryCard");

			AddColumn(spec.SortOrder, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#SortOrder", sortColBand);
            AddColumn(spec.NomenclatureNotation, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Notation", nomenclatureBand);
            AddColumn(spec.NomenclatureName, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Name", nomenclatureBand);
			AddColumn(spec.Quantity, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Quantity", resultBand);
			AddColumn(spec.Sum, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Amount", resultBand);
			AddColumn(spec.Comment, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Comment", resultBand);
			// The registry card number reuses the Notation caption, so only its band sets it apart
			// from the nomenclature notation column.
			AddColumn(spec.RegCardNumber, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Notation", warehouseBand);
			AddColumn(spec.RegCardCost, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#LangId_Cost", warehouseBand);
			AddColumn(spec.MeasureNotation, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Measure", warehouseBand);
			AddColumn(spec.BatchNumber, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#LangId_BatchNumber", warehouseBand);
			AddColumn(spec.SerialNumber, "{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#LangId_SerialNumber", warehouseBand);
        }
		#endregion
	}
}
