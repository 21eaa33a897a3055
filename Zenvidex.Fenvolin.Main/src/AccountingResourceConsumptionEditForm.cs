/*
 * Edits one material consumption record by binding its properties to edit controls. BindControls
 * casts the data source, binds each control and attaches two static handlers. The handlers answer
 * only label-caption requests, replacing the caption of the measure and resource quantity controls
 * with a translated string. InitializeComponent only creates the component container, which
 * Dispose releases when the form is disposed.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Вогбит - свойства расхода материала.
    /// </summary>
    [Caption("Vogbit_Main_LangId_MaterialConsumptionProperties")]
    [DetailForm]
    [FixHiDpiLayout]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingResourceConsumption")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingResourceConsumption32")]
    public class AccountingResourceConsumptionEditForm : BaseResourceConsumptionEditForm
    {
        #region Private Fields

        /// <summary>
        /// Created by InitializeComponent in both constructors and released in Dispose. No
        /// components are added to it in the code here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        public AccountingResourceConsumptionEditForm(): base()
        {
            // Both constructors create the container, so Dispose has something to release
            // whichever one built the form.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Приложение.</param>
        public AccountingResourceConsumptionEditForm(IExtensibleApplication app): base(app)
        {
            InitializeComponent();
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Связывает элементы EditCtrl и объектный источник данных.
        /// </summary>
        protected override void BindControls()
        {
            // The cast requires the host to supply an AccountingResourceConsumption. Any other
            // data source throws InvalidCastException here, before a single control is bound.
            AccountingResourceConsumption resourceConsumption = (AccountingResourceConsumption)DataSource;

            nomenclatureNotationTextEditCtrl.Bind(resourceConsumption.NomenclatureNotation);
            nomenclatureNameTextEditCtrl.Bind(resourceConsumption.NomenclatureName);
            quantityNumberEditCtrl.Bind(resourceConsumption.Quantity);
            measureLookupCtrl.Bind(resourceConsumption.MeasureID);
            // Both measure lookups share one handler, so each gets the same translated Measure
            // caption whatever property it binds.
            measureLookupCtrl.EventHandler += RecepientMeasure_EventHandler;
            resourceMeasureLookupCtrl.Bind(resourceConsumption.ResourceMeasureID);
            resourceMeasureLookupCtrl.EventHandler += RecepientMeasure_EventHandler;
            resourceQuantityNumberEditCtrl.Bind(resourceConsumption.ResourceQuantity);
            // Only the resource quantity control gets the Quantity caption handler.
            // quantityNumberEditCtrl keeps the label its binding gives it.
            resourceQuantityNumberEditCtrl.EventHandler += RecepientQuantity_EventHandler;
            // Batch and serial number lookups are bound together with the record's NomenclatureID,
            // so each lookup receives the consumed nomenclature alongside its own value.
            partiesLookupCtrl.Bind(resourceConsumption.NomenclatureBatchID, resourceConsumption.NomenclatureID);
            serialNumberLookupCtrl.Bind(resourceConsumption.SerialNumberID, resourceConsumption.NomenclatureID);
        }

        /// <summary>
        /// Static because it reads no form state. Every event type other than a label caption
        /// change passes through untouched.
        /// </summary>
        private static void RecepientMeasure_EventHandler(object sender, global::Zenvidex.Fenvolin.Forms.EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Caption)
                e.Caption = TranslateHelper.GetValue("{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Measure");
        }

        private static void RecepientQuantity_EventHandler(object sender, global::Zenvidex.Fenvolin.Forms.EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Caption)
                e.Caption = TranslateHelper.GetValue("{3892FA87-BCC4-4AAB-8F71-065FC242A5AE}#Quantity");
        }
        /// <summary>
        /// Освобождает неуправляемые ресурсы и при необходимости - управляемые.
        /// </summary>
        /// <param name="disposing">Если равно true, освобождаются как управляемые, так и неуправляемые ресурсы. 
        /// Если равно false, то освобождается только неуправляемые ресурсы.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran. disposing is false on the
            // finalizer path, where managed objects must not be touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal runs in every case, whether or not there was a container to release.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
		/// <summary>
		/// Инициализация компонентов.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
        #endregion
    }
}
