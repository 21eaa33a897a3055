/*
 * Registers the detail form for a linked stock document record and builds its tabs. The
 * dependency, event and message tabs are added only when the common repository supplies a form
 * type for them, and each pairs the record's ID with ObjectID. After them come two
 * BillListForm tabs: one mapped from SourceDocumentID and one from LinkedDocumentID, each with its
 * own caption.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Описывает класс формы просмотра связанных документов.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(LinkedStockDocumentsGridForm))]
    [ObjectType(SystemObjectTypes.LinkedStockDocuments)]
    [Caption("Fenvolin_Main_LinkedStockDocumentsGridForm_LinkedWarehouseDocuments")]
    public class LinkedStockDocumentForm : ObjectPlugInForm
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Ссылка на интерфейс внешнего приложения.</param>
        public LinkedStockDocumentForm(IExtensibleApplication app)
            : base(app)
        {
        }

        /// <summary>
        /// Инициализирует список объектов вкладок с информацией.
        /// </summary>
        protected override void InitDetailForms()
        {
            base.InitDetailForms();

            // Each of these three tabs is optional; a null form type in the repository skips it,
            // so a record may show any subset of them.
            if (CommonRepository.ObjectDependenciesForm != null)
            {
                IPlugInDetailForm fDependencies = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString());
                // Clearing first leaves the single ID-to-ObjectID pair as the only mapping
                // this tab uses.
                fDependencies.Mappings.Clear();
                fDependencies.Mappings.Add("ID", "ObjectID");
            }

            if (CommonRepository.ObjectEventsForm != null)
            {
                IPlugInDetailForm fEvents = AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
                fEvents.Mappings.Clear();
                fEvents.Mappings.Add("ID", "ObjectID");
            }

            if (CommonRepository.ObjectMessagesForm != null)
            {
                IPlugInDetailForm fMessages = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString());
                fMessages.Mappings.Clear();
                fMessages.Mappings.Add("ID", "ObjectID");
            }

            // The source and dependent tabs use the same BillListForm type and differ only in
            // which link field is mapped to ID and in their captions.
            IPlugInDetailForm fSourceDocument = AddDetailForm(typeof(AccountingDocumentsGridForm).ToString());
            fSourceDocument.Mappings.Clear();
            fSourceDocument.Mappings.Add("SourceDocumentID", "ID");
            fSourceDocument.TabCaption = (string)(Translate)"Fenvolin_Main_LinkedStockDocumentsGridForm_PrimaryDocument";
            // BeginGroup is set only on the source tab, so the group starts at the first of the
            // two bill tabs.
            fSourceDocument.BeginGroup = true;

            IPlugInDetailForm fLinkedDocument = AddDetailForm(typeof(AccountingDocumentsGridForm).ToString());
            fLinkedDocument.Mappings.Clear();
            // This tab shows the document named by LinkedDocumentID, while the tab above shows the
            // one named by SourceDocumentID.
            fLinkedDocument.Mappings.Add("LinkedDocumentID", "ID");
            fLinkedDocument.TabCaption = (string)(Translate)"Fenvolin_Main_LinkedStockDocumentsGridForm_DependentDocument";
        }
    }
}
