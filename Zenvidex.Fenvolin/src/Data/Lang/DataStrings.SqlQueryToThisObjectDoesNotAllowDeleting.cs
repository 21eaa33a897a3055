/*
 * Exposes each localized message and caption of the data layer as a read-only static string
 * property. Every getter passes a fixed resource key, spelled exactly like the property's own
 * name, together with resourceCulture to ResourceManager.GetString and returns the result
 * unchanged. Nothing is cached here, so each read repeats the lookup with whatever culture
 * resourceCulture holds at that moment. Several texts carry a {0} slot that the caller fills. Keys
 * are plain literals, so renaming a property leaves its lookup intact, but editing a key without
 * renaming the matching resource entry means the lookup no longer finds its text.
 */
namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается выполнить слияние запросов: параметры запроса могут использоваться только в предложении WHERE основного запроса.
        /// </summary>
        internal static string Fenvolin_SqlQuery_CannotMergeQueriesParametersCanBeUsedInTheWHEREClauseOfTheMainQueryOnly {
            // The property has no backing field, so every read performs a new lookup. If
            // resourceCulture changes between two reads, the two reads can return text for
            // different cultures.
            get {
                // The key is split across two literals only to keep the line short. Constant
                // strings are joined at compile time, so the name looked up is still the single
                // property name.
                return ResourceManager.GetString("Fenvolin_SqlQuery_CannotMergeQueriesParametersCanBeUsedInTheWHEREClauseOfTheMainQueryOnly" +
                        "", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры запроса: {0}.
        /// </summary>
        internal static string Fenvolin_SqlQuery_CannotMergeQueriesParametersCanBeUsedInTheWHEREClauseOfTheMainQueryOnlyQueryParameter {
            // Per its summary, the stored text holds one {0} slot, so callers must pass it through
            // string.Format with the parameter list to show. Read raw, the braces appear
            // literally, for example "Параметры запроса: {0}" instead of "Параметры запроса: p1,
            // p2".
            get {
                // The key is the previous key plus a QueryParameter suffix, so it is a separate
                // resource entry. Editing the headline text above never changes this detail line,
                // and the reverse also holds.
                return ResourceManager.GetString("Fenvolin_SqlQuery_CannotMergeQueriesParametersCanBeUsedInTheWHEREClauseOfTheMainQueryOnly" +
                        "QueryParameter", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается удалить временную таблицу. На таблицу ссылается другая таблица.
        /// </summary>
        internal static string Fenvolin_SqlQuery_CannotRemoveTheTemporaryTableTheTableIsReferencedByAnotherTable {
            get {
                // The literal must match the resource entry character for character because the
                // lookup is by this exact name. A stray space or a changed letter sends the lookup
                // to a name that has no entry.
                return ResourceManager.GetString("Fenvolin_SqlQuery_CannotRemoveTheTemporaryTableTheTableIsReferencedByAnotherTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается удалить временную таблицу. На таблицу ссылается основной запрос.
        /// </summary>
        internal static string Fenvolin_SqlQuery_CannotRemoveTheTemporaryTableTheTableIsReferencedByTheMainQuery {
            get {
                // The TempTableCollection group below has a key for removal blocked by the master
                // query with nearly the same wording. Both keys exist side by side, so a
                // translator changing one phrasing has to change the other to keep the messages
                // consistent.
                return ResourceManager.GetString("Fenvolin_SqlQuery_CannotRemoveTheTemporaryTableTheTableIsReferencedByTheMainQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при очистке коллекции временных таблиц: в основном запросе имеются ссылки на некоторые таблицы..
        /// </summary>
        internal static string Fenvolin_SqlQuery_ErrorClearingTemporaryTableCollectionSomeTablesAreReferencedInTheMainQuery {
            get {
                // The long key is joined from two literals at compile time. Its counterpart under
                // the TempTableCollection prefix covers the same clearing situation and is a
                // separate entry with its own wording.
                return ResourceManager.GetString("Fenvolin_SqlQuery_ErrorClearingTemporaryTableCollectionSomeTablesAreReferencedInTheMain" +
                        "Query", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на В подробном запросе не найден сопоставленный параметр {0}.
        /// </summary>
        internal static string Fenvolin_SqlQuery_MappingParameterNotFoundInDetailQuery {
            get {
                // The summary shows a {0} slot that receives the name of the mapping parameter
                // that was not found. Format the text before display, for example with "OrderId",
                // to get a complete sentence.
                return ResourceManager.GetString("Fenvolin_SqlQuery_MappingParameterNotFoundInDetailQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Слияние запросов поддерживает только оператор UNION ALL.
        /// </summary>
        internal static string Fenvolin_SqlQuery_QueryMergingSupportsTheUNIONALLOperatorOnly {
            get {
                // The text has no slots and can be shown as returned. Per its summary, it names
                // UNION ALL as the single operator accepted when merging queries.
                return ResourceManager.GetString("Fenvolin_SqlQuery_QueryMergingSupportsTheUNIONALLOperatorOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно удалить параметр запроса при его использовании в запросе.
        /// </summary>
        internal static string Fenvolin_SqlQuery_QueryParameterCannotBeRemovedFromTheCollectionBecauseItIsUsedSomewhereInTheQuery {
            get {
                // The key is long enough to be split into two literals. The compiler concatenates
                // them, so the resource entry must carry the full joined name.
                return ResourceManager.GetString("Fenvolin_SqlQuery_QueryParameterCannotBeRemovedFromTheCollectionBecauseItIsUsedSomewher" +
                        "eInTheQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Временную таблицу не может быть добавлена в коллекцию, поскольку она ссылается на временную таблицу, которой не существует в коллекции..
        /// </summary>
        internal static string Fenvolin_SqlQuery_TheTemporaryTableCannotBeAddedToTheCollectionItReferencesATemporaryTableThatDoesNotExistInTheCollection {
            get {
                // This key covers adding a temporary table whose source refers to a table absent
                // from the collection. It is distinct from the insert-position message that
                // follows, so both situations keep separate wording.
                return ResourceManager.GetString("Fenvolin_SqlQuery_TheTemporaryTableCannotBeAddedToTheCollectionItReferencesATemporaryTa" +
                        "bleThatDoesNotExistInTheCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Временная таблица не может быть вставлена, так как она ссылается на таблицу, расположенную после данной временной таблицы в коллекции; после вставки новая таблица будет расположена в более раннем положении..
        /// </summary>
        internal static string Fenvolin_SqlQuery_TheTemporaryTableCannotBeInsertedItReferencesTableThatWouldBeLocatedAfterThisTableInTheCollectionAfterInserting {
            get {
                // This wording is for insertion, where the referenced table would end up after the
                // inserted one. The TempTableCollection group has a similar insert message under
                // its own key.
                return ResourceManager.GetString("Fenvolin_SqlQuery_TheTemporaryTableCannotBeInsertedItReferencesTableThatWouldBeLocatedAf" +
                        "terThisTableInTheCollectionAfterInserting", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервер остановлен..
        /// </summary>
        internal static string Fenvolin_SqlServerStopped {
            get {
                // A short status text with no slots and no group prefix other than Fenvolin,
                // unlike the SqlQuery keys around it.
                return ResourceManager.GetString("Fenvolin_SqlServerStopped", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на КШ или сборочный номер.
        /// </summary>
        internal static string Fenvolin_Steps_ComponentNumber {
            get {
                // The caption for component numbers under the Steps prefix. It stands apart from
                // the InitialComponent captions that follow.
                return ResourceManager.GetString("Fenvolin_Steps_ComponentNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер.
        /// </summary>
        internal static string Fenvolin_Steps_InitialComponent_MeasureId {
            get {
                // MeasureId and MeasureNotation are separate keys, so the identifier column and
                // the notation column can carry different captions in each culture.
                return ResourceManager.GetString("Fenvolin_Steps_InitialComponent_MeasureId", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Обозначение размерности.
        /// </summary>
        internal static string Fenvolin_Steps_InitialComponent_MeasureNotation {
            get {
                return ResourceManager.GetString("Fenvolin_Steps_InitialComponent_MeasureNotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Номенклатура.
        /// </summary>
        internal static string Fenvolin_Steps_InitialComponent_NomenclatureId {
            get {
                // The nomenclature entries follow the same split: Id, Name and Notation each have
                // their own key. Changing one caption never relabels the other two.
                return ResourceManager.GetString("Fenvolin_Steps_InitialComponent_NomenclatureId", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string Fenvolin_Steps_InitialComponent_NomenclatureName {
            get {
                // Plain caption with no slots, returned exactly as stored for the current
                // resourceCulture.
                return ResourceManager.GetString("Fenvolin_Steps_InitialComponent_NomenclatureName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Номенклатурный номер.
        /// </summary>
        internal static string Fenvolin_Steps_InitialComponent_NomenclatureNotation {
            get {
                // The caption is read fresh on each access, so a grid header bound to it picks up
                // a culture change on its next read.
                return ResourceManager.GetString("Fenvolin_Steps_InitialComponent_NomenclatureNotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество.
        /// </summary>
        internal static string Fenvolin_Steps_InitialComponent_Quantity {
            get {
                // The last of the InitialComponent captions. It has no placeholder and is used as
                // is.
                return ResourceManager.GetString("Fenvolin_Steps_InitialComponent_Quantity", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных.
        /// </summary>
        internal static string Fenvolin_Storage_Database {
            get {
                // Database and External are sibling captions under one Storage prefix. Each is its
                // own entry, so adding another option means adding both a property and a resource
                // entry with the same name.
                return ResourceManager.GetString("Fenvolin_Storage_Database", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Внешняя.
        /// </summary>
        internal static string Fenvolin_Storage_External {
            get {
                // The getter matches its Database sibling, differing only in key.
                return ResourceManager.GetString("Fenvolin_Storage_External", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается сопоставить тип свойства T1 с типом {0} базы данных.
        /// </summary>
        internal static string Fenvolin_StoredProcedureBase_CannotConvertPropertyTypeToDatabaseType {
            get {
                // Per its summary, the text carries a {0} slot for the database type name. T1 in
                // the text is part of the stored wording, not a format slot, so string.Format
                // leaves it as is.
                return ResourceManager.GetString("Fenvolin_StoredProcedureBase_CannotConvertPropertyTypeToDatabaseType", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Родительский запрос элемента подзапроса должен быть запросом коллекции подзапросов..
        /// </summary>
        internal static string Fenvolin_SubQueryCollection_ParentQueryMustBeQueryOfSubQueryCollection {
            get {
                // The text has no slots. The key combines the collection name and the rule it
                // reports, following the pattern used by every entry in this class.
                return ResourceManager.GetString("Fenvolin_SubQueryCollection_ParentQueryMustBeQueryOfSubQueryCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Запрос уже существует в коллекции подзапросов.
        /// </summary>
        internal static string Fenvolin_SubQueryCollection_QueryAlreadyExistsInSubqueryCollection {
            get {
                // A fixed message for a duplicate query in the subquery collection, returned
                // without formatting.
                return ResourceManager.GetString("Fenvolin_SubQueryCollection_QueryAlreadyExistsInSubqueryCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор {0}.
        /// </summary>
        internal static string Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd {
            get {
                // Per its summary, the text has a {0} slot that takes an identifier value. For
                // example, formatting with 42 gives "Идентификатор 42". The key is joined from two
                // literals at compile time.
                return ResourceManager.GetString("Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingD" +
                        "ocumentSpecificationIdentifierd", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Элемент учетной спецификации.
        /// </summary>
        internal static string Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification {
            get {
                // Singular and plural captions are kept as two entries, so languages with
                // different plural forms can word each independently.
                return ResourceManager.GetString("Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSp" +
                        "ecification", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Элементы учетной спецификации.
        /// </summary>
        internal static string Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications {
            get {
                // The plural counterpart of the caption above, with a key long enough to be split
                // into two literals.
                return ResourceManager.GetString("Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocument" +
                        "Specifications", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор исполнителя.
        /// </summary>
        internal static string Fenvolin_Task_ExecutorIdentifier {
            get {
                // The Task group supplies one caption per executor attribute: identifier, name,
                // notation and type. Each is looked up separately on every read.
                return ResourceManager.GetString("Fenvolin_Task_ExecutorIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя исполнителя.
        /// </summary>
        internal static string Fenvolin_Task_ExecutorName {
            get {
                // The caption for the executor name, stored under its own key.
                return ResourceManager.GetString("Fenvolin_Task_ExecutorName", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Обозначение исполнителя.
        /// </summary>
        internal static string Fenvolin_Task_ExecutorNotation {
            get {
                // The notation caption is distinct from the name caption, so the two fields can
                // carry different headers.
                return ResourceManager.GetString("Fenvolin_Task_ExecutorNotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип исполнителя.
        /// </summary>
        internal static string Fenvolin_Task_ExecutorType {
            get {
                // The caption for the executor type, with no slots.
                return ResourceManager.GetString("Fenvolin_Task_ExecutorType", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата окончания выполнения.
        /// </summary>
        internal static string Fenvolin_Task_FinishDate {
            get {
                // The short caption for the finish date. A longer description for the same date
                // lives under the TaskFinishDateDeskription key further down.
                return ResourceManager.GetString("Fenvolin_Task_FinishDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата начала выполнения.
        /// </summary>
        internal static string Fenvolin_Task_StartDate {
            get {
                // The start-date caption has no matching description entry in this group, unlike
                // the finish date.
                return ResourceManager.GetString("Fenvolin_Task_StartDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задача.
        /// </summary>
        internal static string Fenvolin_Task_Task {
            get {
                // Task and Tasks are singular and plural captions under separate keys.
                return ResourceManager.GetString("Fenvolin_Task_Task", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор исполнителя указанный для связи к задачей.
        /// </summary>
        internal static string Fenvolin_Task_TaskExecutorIdentifier {
            get {
                // This text describes the executor identifier used to link an executor to a task.
                // It is a separate entry from ExecutorIdentifier, so either wording can change
                // without affecting the other.
                return ResourceManager.GetString("Fenvolin_Task_TaskExecutorIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата окончания выполнения задачи.
        /// </summary>
        internal static string Fenvolin_Task_TaskFinishDateDeskription {
            get {
                // The key must be copied exactly as spelled in the resource file, because the
                // lookup matches the literal and not the property's meaning.
                return ResourceManager.GetString("Fenvolin_Task_TaskFinishDateDeskription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задачи.
        /// </summary>
        internal static string Fenvolin_Task_Tasks {
            get {
                // The plural caption paired with Task_Task above.
                return ResourceManager.GetString("Fenvolin_Task_Tasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор исполнителя не установлен.
        /// </summary>
        internal static string Fenvolin_Tasks_ExecutorIdentifierNotSet {
            get {
                // This key uses the Tasks prefix rather than Task. Both prefixes appear in this
                // class, so searching for task texts needs both.
                return ResourceManager.GetString("Fenvolin_Tasks_ExecutorIdentifierNotSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор задачи.
        /// </summary>
        internal static string Fenvolin_Tasks_TaskIdentifier {
            get {
                // The caption for the task identifier, under the Tasks prefix.
                return ResourceManager.GetString("Fenvolin_Tasks_TaskIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_CommentDescription {
            get {
                // The TemplateBlanks entries mix short captions such as Data with longer
                // Description texts. Each is a separate key.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_CommentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_Data {
            get {
                // The short caption; DataDescription below holds the longer explanatory wording.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_Data", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные типового раздела.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_DataDescription {
            get {
                // The descriptive text paired with the Data caption. Neither entry falls back to
                // the other.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_DataDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_NameDescription {
            get {
                // The caption for the name field, with no slots.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_NameDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор шаблона отчета.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_ReportTemplateIdentifier {
            get {
                // This entry and ReportTemplateIdentifierDescription currently share the same text
                // but are separate keys. Editing one in the resource file leaves the other
                // unchanged.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_ReportTemplateIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор шаблона отчета.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_ReportTemplateIdentifierDescription {
            get {
                // The same wording as the entry above, kept under a Description key for the
                // descriptive role.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_ReportTemplateIdentifierDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Заготовка.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_TemplateBlank {
            get {
                // Singular and plural captions for blanks are two entries, each looked up on every
                // read.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_TemplateBlank", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Заготовки.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_TemplateBlanks {
            get {
                // The plural caption paired with TemplateBlank.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_TemplateBlanks", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на UID.
        /// </summary>
        internal static string Fenvolin_TemplateBlanks_UIDDescription {
            get {
                // The text matches the field's short label and is still routed through the
                // resource lookup, so a culture can override it.
                return ResourceManager.GetString("Fenvolin_TemplateBlanks_UIDDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор.
        /// </summary>
        internal static string Fenvolin_TemplateQueries_IdentifierDescription {
            get {
                // The TemplateQueries group repeats several identifier captions from
                // TemplateBlanks under its own prefix, so the two groups can be worded
                // independently.
                return ResourceManager.GetString("Fenvolin_TemplateQueries_IdentifierDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор запроса.
        /// </summary>
        internal static string Fenvolin_TemplateQueries_QueryIdentifierDescription {
            get {
                // The caption for the query identifier field.
                return ResourceManager.GetString("Fenvolin_TemplateQueries_QueryIdentifierDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор шаблона отчета.
        /// </summary>
        internal static string Fenvolin_TemplateQueries_ReportTemplateIdentifierDescription {
            get {
                // The third entry with this same report-template-identifier wording, after the two
                // TemplateBlanks keys. Changing the wording everywhere means editing all three
                // resource entries.
                return ResourceManager.GetString("Fenvolin_TemplateQueries_ReportTemplateIdentifierDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на ReportTemplateQuery.
        /// </summary>
        internal static string Fenvolin_TemplateQueries_ReportTemplateQuery {
            get {
                // The stored value is returned as is for the current culture. No formatting is
                // applied.
                return ResourceManager.GetString("Fenvolin_TemplateQueries_ReportTemplateQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Использовать параметры запроса.
        /// </summary>
        internal static string Fenvolin_TemplateQueries_UseQueryParametersDescription {
            get {
                // The caption for the option that switches use of query parameters, with no slots.
                return ResourceManager.GetString("Fenvolin_TemplateQueries_UseQueryParametersDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot perform the requested operation, the temporary table is used in another temporary table or in the main query..
        /// </summary>
        internal static string Fenvolin_TempTable_CannotPerformTheRequestedOperationTheTemporaryTableIsUsedInAnotherTemporaryTableOrInTheMainQuery {
            get {
                // The key is split into two literals and joined at compile time. Per its summary,
                // the neutral text of this entry is worded in English, while the entries around it
                // are in Russian.
                return ResourceManager.GetString("Fenvolin_TempTable_CannotPerformTheRequestedOperationTheTemporaryTableIsUsedInAnotherTe" +
                        "mporaryTableOrInTheMainQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно удалить столбец временной таблицы, так как на него есть ссылки в основном запросе.
        /// </summary>
        internal static string Fenvolin_TempTable_CannotRemoveColumnOfTemporaryTableBecauseItIsReferencedInTheMainQuery {
            get {
                // The text has no slots, so callers cannot name the referenced column through it.
                return ResourceManager.GetString("Fenvolin_TempTable_CannotRemoveColumnOfTemporaryTableBecauseItIsReferencedInTheMainQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Некоторых столбцов, содержащихся в выбранном индексе, нет во временной таблице..
        /// </summary>
        internal static string Fenvolin_TempTable_SomeColumnsOfTheSpecifiedIndexDoNotBelongToTheTempTable {
            get {
                // A fixed message about index columns that are not part of the temp table,
                // returned without formatting.
                return ResourceManager.GetString("Fenvolin_TempTable_SomeColumnsOfTheSpecifiedIndexDoNotBelongToTheTempTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается очистить коллекцию временных таблиц : на таблицу имеется ссылка в основном запросе..
        /// </summary>
        internal static string Fenvolin_TempTableCollection_CannotClearTheTemTableCollectionATempTableIsReferencedInTheMasterQuery {
            get {
                // The key is joined from two literals. The SqlQuery group above has a clearing
                // message with similar meaning under a different key.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_CannotClearTheTemTableCollectionATempTableIsReferencedInThe" +
                        "MasterQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается вставить временную таблицу в данное положение : таблица ссылается на другую временную таблицу, расположенную в коллекции ниже..
        /// </summary>
        internal static string Fenvolin_TempTableCollection_CannotInsertTheTempTableToThisLocationItWouldReferenceATempTablePositionedLaterInTheCollection {
            get {
                // The insert-position message of the collection group, separate from the SqlQuery
                // insert message, so each caller shows its own wording.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_CannotInsertTheTempTableToThisLocationItWouldReferenceATemp" +
                        "TablePositionedLaterInTheCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается удалить временную таблицу: на нее ссылается запрос - источник другой временной таблицы..
        /// </summary>
        internal static string Fenvolin_TempTableCollection_CannotRemoveTheTempTableItIsReferencedByAnotherTempTablesSourceQuery {
            get {
                // This text covers removal blocked by another temp table's source query. Removal
                // blocked by the master query has its own key just below.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_CannotRemoveTheTempTableItIsReferencedByAnotherTempTablesSo" +
                        "urceQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается удалить временную таблицу: на нее ссылается основной запрос..
        /// </summary>
        internal static string Fenvolin_TempTableCollection_CannotRemoveTheTempTableItIsReferencedByTheMasterQuery {
            get {
                // The master-query counterpart of the removal message above, stored as a separate
                // entry.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_CannotRemoveTheTempTableItIsReferencedByTheMasterQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Временная таблица уже существует в коллекции.
        /// </summary>
        internal static string Fenvolin_TempTableCollection_TempTableAlreadyExistsInTheCollection {
            get {
                // A duplicate-table message with no slots, so it does not name the table
                // concerned.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_TempTableAlreadyExistsInTheCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Временная таблица не найдена.
        /// </summary>
        internal static string Fenvolin_TempTableCollection_TempTableNotFound {
            get {
                // A plain not-found text with no placeholder for the table name.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_TempTableNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылки в запросе-источнике временной таблицы ошибочны : данная таблица отсутствует в коллекции..
        /// </summary>
        internal static string Fenvolin_TempTableCollection_TempTablesSourceQueryReferencesANonexistentTempTable {
            get {
                // Per its summary, this message is about a source query that refers to a table
                // missing from the collection.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_TempTablesSourceQueryReferencesANonexistentTempTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается добавить временную таблицу в коллекцию, так как она принадлежит другой основной таблице..
        /// </summary>
        internal static string Fenvolin_TempTableCollection_TheTempTableBelongsToADifferentMasterQuery {
            get {
                // This message is for a temp table that belongs to a different master query,
                // returned unformatted.
                return ResourceManager.GetString("Fenvolin_TempTableCollection_TheTempTableBelongsToADifferentMasterQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка создания индекса: массив столбцов должен содержать по крайней мере 1 столбец..
        /// </summary>
        internal static string Fenvolin_TempTableIndex_ErrorCreatingIndexTheColumnsArrayMustContainAtLeastOneColumn {
            get {
                // Per its summary, this text is about a columns array that has no entries.
                return ResourceManager.GetString("Fenvolin_TempTableIndex_ErrorCreatingIndexTheColumnsArrayMustContainAtLeastOneColumn", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на name равно null или строка пуста.
        /// </summary>
        internal static string Fenvolin_TempTableIndex_nameIsNullOrEmpty {
            get {
                // The argument name name is written into the stored text itself. Renaming that
                // argument in code does not update this message.
                return ResourceManager.GetString("Fenvolin_TempTableIndex_nameIsNullOrEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле, указанное для индекса, недействительно..
        /// </summary>
        internal static string Fenvolin_TempTableIndexCollection_AFieldProvidedForIndexIsInvalid {
            get {
                // A fixed message with no slot for the offending field.
                return ResourceManager.GetString("Fenvolin_TempTableIndexCollection_AFieldProvidedForIndexIsInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Индекс временной таблицы не найден.
        /// </summary>
        internal static string Fenvolin_TempTableIndexCollection_TempTableIndexNotFound {
            get {
                // The not-found text for indexes, distinct from the temp-table not-found entry
                // above.
                return ResourceManager.GetString("Fenvolin_TempTableIndexCollection_TempTableIndexNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Индекс временной таблицы с этим именем уже существует в коллекции..
        /// </summary>
        internal static string Fenvolin_TempTableIndexCollection_TempTableIndexWithThisNameAlreadyExistsInTheCollection {
            get {
                // A duplicate-name message for indexes, with no slot for the name.
                return ResourceManager.GetString("Fenvolin_TempTableIndexCollection_TempTableIndexWithThisNameAlreadyExistsInTheCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле {0} не найдено в данном запросе генерации временной таблицы.
        /// </summary>
        internal static string Fenvolin_TempTableSource_FieldNotFound {
            get {
                // Per its summary, the text has a {0} slot for the missing field name. For
                // example, formatting with "Price" names that field in the message.
                return ResourceManager.GetString("Fenvolin_TempTableSource_FieldNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на tempTable равно null.
        /// </summary>
        internal static string Fenvolin_TempTableSource_tempTableIsNull {
            get {
                // The argument name tempTable is part of the stored wording, so renaming that
                // argument in code leaves the text unchanged.
                return ResourceManager.GetString("Fenvolin_TempTableSource_tempTableIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Данное значение не является картинкой.
        /// </summary>
        internal static string Fenvolin_ThisIsNotAPicture {
            get {
                // The remaining keys carry no group prefix after Fenvolin and are general-purpose
                // messages.
                return ResourceManager.GetString("Fenvolin_ThisIsNotAPicture", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Данное значение не является динамическим свойством.
        /// </summary>
        internal static string Fenvolin_ThisIsNotDynamicProperty {
            get {
                // A fixed message with no slots, returned as looked up.
                return ResourceManager.GetString("Fenvolin_ThisIsNotDynamicProperty", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Данное имя уже существует.
        /// </summary>
        internal static string Fenvolin_ThisNameAlreadyExists {
            get {
                // A general duplicate-name message that does not name the value concerned.
                return ResourceManager.GetString("Fenvolin_ThisNameAlreadyExists", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный объект не допускается удалять.
        /// </summary>
        internal static string Fenvolin_ThisObjectDoesNotAllowDeleting {
            get {
                // The last entry follows the same pattern: a literal key equal to the property
                // name, looked up with resourceCulture on every read.
                return ResourceManager.GetString("Fenvolin_ThisObjectDoesNotAllowDeleting", resourceCulture);
            }
        }
    }
}
