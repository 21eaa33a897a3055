/*
 * Edits a single planned consumption entry: the constructors lay out the inherited editor
 * controls, and BindControls ties each control to a field of the entry. The two measure lookups
 * and the resource quantity editor get their captions from event handlers that answer caption
 * requests with translated text. Dispose releases the designer container before the base form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Редактор планового потребления ресурсов
    /// </summary>
    [Caption("Vogbit_Main_LangId_MaterialConsumptionProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedResourceConsumption")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedResourceConsumption32")]
    [DetailForm]
    [FixHiDpiLayout]
    public class CalculatedResourceConsumptionEditForm : BaseResourceConsumptionEditForm
    {
        /// <summary>
        /// Designer component container, released in Dispose when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Создает форму
        /// </summary>
        public CalculatedResourceConsumptionEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the application to the base editor first, then positions the controls.
        /// </summary>
        public CalculatedResourceConsumptionEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Осуществялет привязку для редактора
        /// </summary>
        protected override void BindControls()
        {
            // The cast throws if DataSource is not a CalculatedResourceConsumption, so this editor
            // only works for that entry type.
            var typedDataSource = (CalculatedResourceConsumption)DataSource;            
            nomenclatureNotationTextEditCtrl.Bind(typedDataSource.NomenclatureNotation);
            nomenclatureNameTextEditCtrl.Bind(typedDataSource.NomenclatureName);
            quantityNumberEditCtrl.Bind(typedDataSource.Quantity);
            measureLookupCtrl.Bind(typedDataSource.MeasureID);
            // Both measure lookups share one handler, so both show the same translated "Measure"
            // caption.
            measureLookupCtrl.EventHandler += RecepientMeasure_EventHandler;
            resourceMeasureLookupCtrl.Bind(typedDataSource.ResourceMeasureID);
            resourceMeasureLookupCtrl.EventHandler += RecepientMeasure_EventHandler;
            resourceQuantityNumberEditCtrl.Bind(typedDataSource.ResourceQuantity);
            resourceQuantityNumberEditCtrl.EventHandler += RecepientQuantity_EventHandler;
            // The batch and serial number lookups receive NomenclatureID along with their own
            // field, linking each choice to the entry's nomenclature item.
            partiesLookupCtrl.Bind(typedDataSource.NomenclatureBatchID, typedDataSource.NomenclatureID);
            serialNumberLookupCtrl.Bind(typedDataSource.SerialNumberID, typedDataSource.NomenclatureID);
        }

        /// <summary>
        /// Static, so it uses no form state; every event type except GetCaption passes through
        /// unchanged.
        /// </summary>
        private static void RecepientMeasure_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Caption)
                e.Caption = TranslateHelper.GetValue("Vogbit_Main_LangId_Measure");
        }

        private static void RecepientQuantity_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Caption)
                e.Caption = TranslateHelper.GetValue("Vogbit_Main_LangId_ResourceQuantity");
        }

        /// <summary>
        /// Очищает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">Если значение true, освобожденные управляемые и неуправляемые ресурсы; в противном случае — только неуправляемые ресурсы.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when it exists and only on explicit disposal;
            // base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Main.CalculatedResourceConsumptionEditForm));
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // measureLookupCtrl
            // 
            this.measureLookupCtrl.Location = new System.Drawing.Point(213, 177);
            this.measureLookupCtrl.Size = new System.Drawing.Size(353, 23);
            // 
            // nomenclatureNameTextEditCtrl
            // 
            this.nomenclatureNameTextEditCtrl.Location = new System.Drawing.Point(233, 129);
            this.nomenclatureNameTextEditCtrl.Size = new System.Drawing.Size(333, 22);
            // 
            // nomenclatureNotationTextEditCtrl
            // 
            this.nomenclatureNotationTextEditCtrl.Location = new System.Drawing.Point(9, 129);
            this.nomenclatureNotationTextEditCtrl.Size = new System.Drawing.Size(213, 22);
            // 
            // quantityNumberEditCtrl
            // 
            this.quantityNumberEditCtrl.Location = new System.Drawing.Point(9, 177);
            this.quantityNumberEditCtrl.Size = new System.Drawing.Size(193, 22);
            // 
            // serialNumberLookupCtrl
            // 
            this.serialNumberLookupCtrl.Location = new System.Drawing.Point(102, 255);
            this.serialNumberLookupCtrl.Size = new System.Drawing.Size(464, 37);
            // 
            // partiesLookupCtrl
            // 
            this.partiesLookupCtrl.Location = new System.Drawing.Point(102, 206);
            this.partiesLookupCtrl.Size = new System.Drawing.Size(464, 38);
            // 
            // resourceMeasureLookupCtrl
            // 
            this.resourceMeasureLookupCtrl.Location = new System.Drawing.Point(213, 47);
            this.resourceMeasureLookupCtrl.Size = new System.Drawing.Size(353, 27);
            // 
            // resourceQuantityNumberEditCtrl
            // 
            this.resourceQuantityNumberEditCtrl.Location = new System.Drawing.Point(9, 47);
            this.resourceQuantityNumberEditCtrl.Size = new System.Drawing.Size(193, 27);
            // 
            // layoutControl
            // 
            this.layoutControl.Size = new System.Drawing.Size(574, 300);
            this.layoutControl.Controls.SetChildIndex(this.quantityNumberEditCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.nomenclatureNotationTextEditCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.nomenclatureNameTextEditCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.resourceMeasureLookupCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.measureLookupCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.partiesLookupCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.serialNumberLookupCtrl, 0);
            this.layoutControl.Controls.SetChildIndex(this.resourceQuantityNumberEditCtrl, 0);
            // 
            // Root
            // 
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(574, 300);
            // 
            // CalculatedResourceConsumptionEditForm
            //             
            this.designSaveLayout.Stream = (System.IO.Stream)resources.GetObject("designSaveLayout.Stream");
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CalculatedResourceConsumptionEditForm";
            this.Size = new System.Drawing.Size(574, 300);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
