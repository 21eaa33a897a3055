/*
 * Provides the typed collection for documents derived from AccountingDocumentBase; the new()
 * constraint lets the base collection create item instances itself. Each definition property
 * fetches a PropertyDef by a string key that must equal the FieldName attribute on the matching
 * document property. Renaming a column therefore means changing both classes, or the lookup by key
 * will not find the definition. The collection also implements the IBaseAccDocs interfaces, adding
 * one internal flag.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Properties;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс коллекции финансового документа
    /// </summary>
    [ComVisible(false)]
    public abstract class AccountingDocumentsBase<T> : MultiArrangedObjects<T>, IBaseAccDocs, IBaseAccDocsInternal where T : AccountingDocumentBase, new()
    {

        #region Добавление свойств

        /// <summary>
        /// Определение свойства Комментарий
        /// </summary>
        public PropertyDef Comment => PropertyDefs["Comment"];

        /// <summary>
        /// Определение свойства Номер
        /// </summary>
        public PropertyDef Number => PropertyDefs["Number"];

        /// <summary>
        /// Определение свойства Дата
        /// </summary>
        public PropertyDef Date => PropertyDefs["Date"];

        /// <summary>
        /// Определение свойства Признак акцепта документа
        /// </summary>
        public PropertyDef IsAccepted => PropertyDefs["IsAccepted"];

        /// <summary>
        /// Определение свойства Идентификатор типа связи
        /// </summary>
        public PropertyDef LinkTypeID => PropertyDefs["LinkTypeID"];

        /// <summary>
        /// Определение свойства Наименование типа связи
        /// </summary>
        public PropertyDef LinkTypeNotation => PropertyDefs["LinkTypeNotation"];

        /// <summary>
        /// Определение свойства Тип объекта бухгалтерского учета поставщика
        /// </summary>
        public PropertyDef SupplierType => PropertyDefs["SupplierType"];

        /// <summary>
        /// Определение свойства Тип объекта бухгалтерского учета получателя
        /// </summary>
        public PropertyDef ConsumerType => PropertyDefs["ConsumerType"];

        /// <summary>
        /// Определение свойства Идентификатор поставщика
        /// </summary>
        public PropertyDef SupplierID => PropertyDefs["SupplierID"];

        /// <summary>
        /// Определение свойства Нотация поставщика
        /// </summary>
        public PropertyDef SupplierNotation => PropertyDefs["SupplierNotation"];

        /// <summary>
        /// Определение свойства Наименование поставщика
        /// </summary>
        public PropertyDef SupplierName => PropertyDefs["SupplierName"];

        /// <summary>
        /// Определение свойства Идентификатор получателя
        /// </summary>
        public PropertyDef ConsumerID => PropertyDefs["ConsumerID"];

        /// <summary>
        /// Определение свойства Нотация получателя
        /// </summary>
        public PropertyDef ConsumerNotation => PropertyDefs["ConsumerNotation"];

        /// <summary>
        /// Определение свойства Наименование получателя
        /// </summary>
        public PropertyDef ConsumerName => PropertyDefs["ConsumerName"];

        /// <summary>
        /// Определение свойства Сумма в валюте поставщика
        /// </summary>
        public PropertyDef SupplierSum => PropertyDefs["SupplierSum"];

        /// <summary>
        /// Определение свойства Сумма в валюте получателя
        /// </summary>
        public PropertyDef ConsumerSum => PropertyDefs["ConsumerSum"];

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор финансовых документов
        /// </summary>
        protected AccountingDocumentsBase() : base()
        {
        }

        #endregion

        #region IBaseAccDocs

        /// <summary>
        /// Implemented explicitly, so it can be read or set only through an IBaseAccDocsInternal
        /// reference and not through the collection's public members. As an auto-property it starts
        /// false for every new collection and holds whatever value was last assigned.
        /// </summary>
        bool IBaseAccDocsInternal.AddNewDoc { get; set; }

        #endregion
    }
}
