/*
 * Turns LangId keys into text through LanguageSupport.getMeaning in three ways: TranslateHelper
 * looks the key up once and caches the result, falling back to a default value or returning the
 * key untranslated on request; Translate looks the key up on every read and converts implicitly to
 * string; TranslateWarning never looks anything up and gives back the key text itself.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    ///     Helper for formatting text with LangId
    /// </summary>
    public class TranslateHelper
    {
        private readonly string _default;
        private readonly string _id;
        private readonly bool _translate;
        /// <summary>
        /// Cache for Value: _translated marks it filled, so even a null result, from a missing key
        /// with no default, is returned on later reads without another lookup.
        /// </summary>
        private string _result;
        private bool _translated;

        /// <summary>
        ///     Creates helper instance which calls LanguageSupport.getMeaning(id) on <see cref="Value" /> or
        ///     <see cref="ToString" />
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public TranslateHelper(string id)
        {
            // Translation is on by default; the two-argument constructor runs this one first and
            // then overwrites the flag.
            _translate = true;
            _id = id;
        }

        /// <summary>
        ///     Creates helper instance wich either return string as is (translate = false) or calls
        ///     LanguageSupport.getMeaning(id) on <see cref="Value" /> or <see cref="ToString" />
        /// </summary>
        /// <param name="id">LangId identifier</param>
        /// <param name="translate">Flag is text should be translated</param>
        public TranslateHelper(string id, bool translate)
            : this(id)
        {
            _translate = translate;
        }

        /// <summary>
        ///     Creates helper instance wich either return default string (defaultValue != null) if text is not translated or
        ///     translated string; if translate = false returns string as is. Calls LanguageSupport.getMeaning(id) on
        ///     <see cref="Value" /> or <see cref="ToString" />
        /// </summary>
        /// <param name="id">LangId identifier</param>
        /// <param name="translate">Flag is text should be translated</param>
        /// <param name="defaultValue">Default value for text which is not translated</param>
        public TranslateHelper(string id, bool translate, string defaultValue) : this(id, translate)
        {
            _default = defaultValue;
        }

        /// <summary>
        ///     Get identifier for text
        /// </summary>
        public string Id => _id;

        /// <summary>
        ///     Get translated text
        /// </summary>
        public string Value
        {
            get
            {
                if (_translated)
                {
                    return _result;
                }

                if (_translate)
                {
                    try
                    {
                        // Only LanguageStringNotFoundException is handled; any other exception
                        // leaves _translated false, so the next read tries the lookup again.
                        _result = LanguageSupport.getMeaning(_id);
                    }
                    catch (LanguageStringNotFoundException)
                    {
                        // With the one- or two-argument constructor _default is null, so a key
                        // with no entry makes Value return null, and that null is then cached.
                        _result = _default;
                    }
                }
                else
                {
                    // With translate set to false the key is returned as the text itself,
                    // unchanged.
                    _result = _id;
                }

                _translated = true;

                return _result;
            }
        }

        /// <summary>
        ///     Static method used to translate text
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public static string GetValue(string id)
        {
            // Unlike Value, this neither caches nor catches, so a missing key raises
            // LanguageStringNotFoundException to the caller.
            return LanguageSupport.getMeaning(id);
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    ///     Helper for formatting text with LangId
    /// </summary>
    public class Translate
    {
        private readonly string _id;

        /// <summary>
        /// For derived types; _id stays null here.
        /// </summary>
        protected Translate()
        {
        }

        /// <summary>
        ///     Initializes Translate helper.
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public Translate(string id)
        {
            _id = id;
        }

        /// <summary>
        ///     Get translated text
        /// </summary>
        public string Value => TranslateHelper.GetValue(_id);

        public static explicit operator Translate(string id)
        {
            return new Translate(id);
        }

        public static explicit operator Translate(long id)
        {
            return new Translate(id.ToString());
        }

        /// <summary>
        /// Lets a Translate be passed wherever a string is expected; the lookup runs at that
        /// conversion.
        /// </summary>
        public static implicit operator string(Translate helper)
        {
            return helper.Value;
        }

        // The shell's plug-in manager: file names that are not plug-ins (exact, then lower-case prefixes), the drag
        // engine's plug-in id, the ribbon status texts and the common-settings property name.
        public const string LANG_MSG_12_101 = "Zenvidex.Fenvolin.plug-in", LANG_MSG_12_031 = "Zenvidex.Fenvolin.Base.plug-in",
            LANG_MSG_12_048 = "Zenvidex.Fenvolin.Forms.plug-in", LANG_MSG_12_049 = "Zenvidex.Fenvolin.Launcher.plug-in",
            LANG_MSG_12_050 = "Zenvidex.Fenvolin.Update.plug-in", LANG_MSG_12_051 = "Zenvidex.Fenvolin.Installer.plug-in",
            LANG_MSG_12_052 = "Zenvidex.Fenvolin.Uninstaller.plug-in";
        public const string LANG_MSG_12_083 = "devexpress.", LANG_MSG_12_086 = "microsoft.", LANG_MSG_12_041 = "system.",
            LANG_MSG_12_072 = "newtonsoft.", LANG_MSG_12_061 = "documentformat.", LANG_MSG_12_056 = "xunit.",
            LANG_MSG_12_091 = "mono.", LANG_MSG_12_043 = "interop.", LANG_MSG_12_080 = "nunit.", LANG_MSG_12_029 = "mscorlib",
            LANG_MSG_12_057 = "netstandard";
        public const string LANG_MSG_12_055 = "{F47B2EDF-BC9E-45a1-A8A9-EBD0C8B4430B}";
        public const string LANG_MSG_12_007 = "Loading ribbon commands...", LANG_MSG_12_024 = "Ribbon commands loaded";
        public const string LANG_NM_4_007 = "SaveCommonSettings";
        // The plug-in form list's errors: a form class with no public constructor, and one whose constructors fit no
        // parameters it can give.
        public const string LANG_MSG_15_092 = " has no public constructor", LANG_MSG_15_093 = "No constructor of {0} fits the form's parameters";

        /// <summary>
        /// Hidden-string forms: they decode nothing and return the id's decimal text.
        /// </summary>
        public static string Key(int id) => id.ToString();

        public static string Message(int id) => id.ToString();

        public static string Prompt(int id) => id.ToString();

        public static string Key_52 => nameof(Key_52);

        /// <summary>
        /// Texts read as they are, each written from its name.
        /// </summary>
        public static class Text
        {
            public const string _1_day_ = "1 day";
            public const string _0_day_utc_day__utc_day_utc_1u = "{0} day";
            public const string _0_day_utc_day_utc_day_utc_day_utc_2u = "{0} days";
            public const string _0_day_utc_day_utc_day_utc_day_utc_3u = "{0} days";
            public const string __h_0__02d__m_1__02d__s_2__ = "{0}h {1:00}m {2:00}s";
            public const string Argument__0__value_could_not_be_converted_to_SqlDateTime = "Argument {0} value could not be converted to SqlDateTime";
            public const string Unknown_PropertyType_value_0 = "Unknown PropertyType value {0}";
        }

        // Keys of the connection's messages, each the text of its own key.
        public const string TEXT_SDNtxBOfMVQfjFXlrNrH = nameof(TEXT_SDNtxBOfMVQfjFXlrNrH);
        public const string TEXT_kLEZpwqYABRMhQvDNZOm = nameof(TEXT_kLEZpwqYABRMhQvDNZOm);
        public const string TEXT_vVDIvXoHuxscgKEBebqo = nameof(TEXT_vVDIvXoHuxscgKEBebqo);
        public const string TEXT_XvZznVxKHcuzFYJsOMJn = nameof(TEXT_XvZznVxKHcuzFYJsOMJn);
        public const string TEXT_hLTCwVeKISgUUqpgHTDK = nameof(TEXT_hLTCwVeKISgUUqpgHTDK);
        public const string TEXT_DQeoqiXpJWmyKEHVBHRw = nameof(TEXT_DQeoqiXpJWmyKEHVBHRw);
        public const string TEXT_nJqMkiAKVAByRCZUEBMf = nameof(TEXT_nJqMkiAKVAByRCZUEBMf);

        public static string TranslateText(string id) => new Translate(id);

        /// <summary>The reporter's messages, read by their language keys.</summary>
        public static string Key(string id) => TranslateText(id);


        // The query builder's messages, each the text of its own key.
        public static string DevExpress_FenvoLin_Data_CteReferencedInOtherCtesCannotBeRemoved() => nameof(DevExpress_FenvoLin_Data_CteReferencedInOtherCtesCannotBeRemoved);
        public static string DevExpress_FenvoLin_Data_CteReferencingInCommonTableExpressionCannotBeDerivedFromCteDeclaredAfterTheCurrentCte() => nameof(DevExpress_FenvoLin_Data_CteReferencingInCommonTableExpressionCannotBeDerivedFromCteDeclaredAfterTheCurrentCte);
        public static string DevExpress_FenvoLin_Data_CteReferencintInCommonTableExpressionMustBeDeclaredBeforeTheCurrentCte() => nameof(DevExpress_FenvoLin_Data_CteReferencintInCommonTableExpressionMustBeDeclaredBeforeTheCurrentCte);
        public static string DevExpress_FenvoLin_Data_CtesCannotBeRemovedBecauseTheyAreReferencedInQueryTree() => nameof(DevExpress_FenvoLin_Data_CtesCannotBeRemovedBecauseTheyAreReferencedInQueryTree);
        public static string DevExpress_FenvoLin_Data_ExpressionQueryUnionItemParentMustBeEqualToUnionParent() => nameof(DevExpress_FenvoLin_Data_ExpressionQueryUnionItemParentMustBeEqualToUnionParent);
        public static string DevExpress_FenvoLin_Data_NestedSelectUnionItemParentMustBeEqualToParentUnionItem() => nameof(DevExpress_FenvoLin_Data_NestedSelectUnionItemParentMustBeEqualToParentUnionItem);
        public static string DevExpress_FenvoLin_Data_SelectQueryItemParentMustBeEqualToUnionParent() => nameof(DevExpress_FenvoLin_Data_SelectQueryItemParentMustBeEqualToUnionParent);
        public static string DevExpress_FenvoLin_Data_SourceUnionItemMustBeAssociatedWithSameSource() => nameof(DevExpress_FenvoLin_Data_SourceUnionItemMustBeAssociatedWithSameSource);
        public static string DevExpress_FenvoLin_Data_ValueForSourceUnionMustBeAssociatedWithSameSource() => nameof(DevExpress_FenvoLin_Data_ValueForSourceUnionMustBeAssociatedWithSameSource);

        // Keys the shell, the main forms, the drag engine and the reporter read as text, each read by its own name
        // (a key no language table holds reads as the key itself), grouped by the file that reads them.
        // Application.cs
        public static string Key_Exceptions => TranslateText(nameof(Key_Exceptions));
        // BaseEditForm.cs
        public static string AskAddCommonFieldToCurrentFolder => TranslateText(nameof(AskAddCommonFieldToCurrentFolder));
        public static string AskOpenAddCommonField => TranslateText(nameof(AskOpenAddCommonField));
        public static string CannotReadValue => TranslateText(nameof(CannotReadValue));
        public static string DesignEditFormLayoutKey => TranslateText(nameof(DesignEditFormLayoutKey));
        public static string DesignEditFormLayoutVersionKey => TranslateText(nameof(DesignEditFormLayoutVersionKey));
        public static string FormTextEdit => TranslateText(nameof(FormTextEdit));
        public static string LabelRequired => TranslateText(nameof(LabelRequired));
        public static string NameEditForm => TranslateText(nameof(NameEditForm));
        public static string NameObjectEditForm => TranslateText(nameof(NameObjectEditForm));
        public static string controlidLayoutControl => TranslateText(nameof(controlidLayoutControl));
        public static string controlidRoot => TranslateText(nameof(controlidRoot));
        public static string controloptionsLayout => TranslateText(nameof(controloptionsLayout));
        // CalculatedSpecificationGridForm.cs
        public static string Fenvolin_Main_MovementOfGoodsForm_MoveDown => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_MoveDown));
        public static string Fenvolin_Main_MovementOfGoodsForm_MoveUp => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_MoveUp));
        // Components.cs
        public static string Fenvolin_DragDrop_Copying_procces => TranslateText(nameof(Fenvolin_DragDrop_Copying_procces));
        // ComponentsTreeForm.cs
        public static string Fenvolin_Main_Amount => TranslateText(nameof(Fenvolin_Main_Amount));
        public static string Fenvolin_Main_CancelInheritanceMessage => TranslateText(nameof(Fenvolin_Main_CancelInheritanceMessage));
        public static string Fenvolin_Main_CreateNewProgressDetails => TranslateText(nameof(Fenvolin_Main_CreateNewProgressDetails));
        public static string Fenvolin_Main_CreateNewProgressTitle => TranslateText(nameof(Fenvolin_Main_CreateNewProgressTitle));
        public static string Fenvolin_Main_Enumeration_LogMessage2 => TranslateText(nameof(Fenvolin_Main_Enumeration_LogMessage2));
        public static string Fenvolin_Main_Enumeration_ProgressReport => TranslateText(nameof(Fenvolin_Main_Enumeration_ProgressReport));
        public static string Fenvolin_Main_HierarchicalChineseSerialCodeRecalculate => TranslateText(nameof(Fenvolin_Main_HierarchicalChineseSerialCodeRecalculate));
        public static string Fenvolin_Main_IDCode => TranslateText(nameof(Fenvolin_Main_IDCode));
        public static string Fenvolin_Main_RelatedEquipment => TranslateText(nameof(Fenvolin_Main_RelatedEquipment));
        public static string Fenvolin_Main_Title => TranslateText(nameof(Fenvolin_Main_Title));
        // DataSourceEnumerator.cs
        public static string 信息 => TranslateText(nameof(信息));
        public static string 减号和句点确定您是否希望启动服务__0 => TranslateText(nameof(减号和句点确定您是否希望启动服务__0));
        // DataViewForm.cs
        public static string D0000037965 => TranslateText(nameof(D0000037965));
        public static string D0000038958 => TranslateText(nameof(D0000038958));
        public static string D0000038974 => TranslateText(nameof(D0000038974));
        public static string D0000038990 => TranslateText(nameof(D0000038990));
        public static string D0000039006 => TranslateText(nameof(D0000039006));
        public static string D0000039150 => TranslateText(nameof(D0000039150));
        public static string D0000039324 => TranslateText(nameof(D0000039324));
        public static string D0000039392 => TranslateText(nameof(D0000039392));
        public static string D0000039418 => TranslateText(nameof(D0000039418));
        public static string D0000039450 => TranslateText(nameof(D0000039450));
        public static string D0000039466 => TranslateText(nameof(D0000039466));
        public static string D0000039506 => TranslateText(nameof(D0000039506));
        public static string D0000039526 => TranslateText(nameof(D0000039526));
        public static string D0000039546 => TranslateText(nameof(D0000039546));
        public static string D0000039614 => TranslateText(nameof(D0000039614));
        public static string D0000039678 => TranslateText(nameof(D0000039678));
        public static string D0000039734 => TranslateText(nameof(D0000039734));
        public static string D0000039900 => TranslateText(nameof(D0000039900));
        public static string D0000040022 => TranslateText(nameof(D0000040022));
        public static string D0000040182 => TranslateText(nameof(D0000040182));
        public static string D0000040352 => TranslateText(nameof(D0000040352));
        public static string D0000040554 => TranslateText(nameof(D0000040554));
        public static string D0000040740 => TranslateText(nameof(D0000040740));
        public static string D0000040892 => TranslateText(nameof(D0000040892));
        public static string D0000041116 => TranslateText(nameof(D0000041116));
        public static string D0000041168 => TranslateText(nameof(D0000041168));
        public static string D0000041968 => TranslateText(nameof(D0000041968));
        public static string D0000042052 => TranslateText(nameof(D0000042052));
        public static string D0000042132 => TranslateText(nameof(D0000042132));
        public static string D0000042206 => TranslateText(nameof(D0000042206));
        public static string D0000042284 => TranslateText(nameof(D0000042284));
        public static string D0000042364 => TranslateText(nameof(D0000042364));
        public static string D0000042444 => TranslateText(nameof(D0000042444));
        public static string D0000042514 => TranslateText(nameof(D0000042514));
        public static string D0000042586 => TranslateText(nameof(D0000042586));
        public static string D0000042650 => TranslateText(nameof(D0000042650));
        public static string D0000042734 => TranslateText(nameof(D0000042734));
        public static string D0000042816 => TranslateText(nameof(D0000042816));
        public static string D0000043002 => TranslateText(nameof(D0000043002));
        public static string D0000043036 => TranslateText(nameof(D0000043036));
        public static string D0000043124 => TranslateText(nameof(D0000043124));
        public static string D0000043220 => TranslateText(nameof(D0000043220));
        public static string D0000043320 => TranslateText(nameof(D0000043320));
        public static string D0000043404 => TranslateText(nameof(D0000043404));
        public static string D0000043636 => TranslateText(nameof(D0000043636));
        public static string D0000043718 => TranslateText(nameof(D0000043718));
        // DatabaseStatusSectionCommand.cs
        public static string CorrectPercentFormat => TranslateText(nameof(CorrectPercentFormat));
        public static string DataSize => TranslateText(nameof(DataSize));
        public static string DatabaseSize => TranslateText(nameof(DatabaseSize));
        public static string FileStreamSize => TranslateText(nameof(FileStreamSize));
        public static string LogSize => TranslateText(nameof(LogSize));
        public static string MaxDatabaseSize => TranslateText(nameof(MaxDatabaseSize));
        public static string MaxDatabaseSizeDbFile => TranslateText(nameof(MaxDatabaseSizeDbFile));
        public static string MaxDatabaseSizeDbFileOnlyW => TranslateText(nameof(MaxDatabaseSizeDbFileOnlyW));
        public static string MaxDatabaseSizeReach => TranslateText(nameof(MaxDatabaseSizeReach));
        public static string MaxDatabaseSizeWarning => TranslateText(nameof(MaxDatabaseSizeWarning));
        public static string TotalSize => TranslateText(nameof(TotalSize));
        // ExcelReportEditorStrategy.cs
        public static string ARC_EXCELREPORT_EDIT_EXCEPTION_STOP => TranslateText(nameof(ARC_EXCELREPORT_EDIT_EXCEPTION_STOP));
        public static string ARC_EXCELREPORT_TEMPLATE_LOAD_DLG_TITLE => TranslateText(nameof(ARC_EXCELREPORT_TEMPLATE_LOAD_DLG_TITLE));
        public static string ARC_EXCELREPORT_TEMPLATE_SAVE_DLG_TITLE => TranslateText(nameof(ARC_EXCELREPORT_TEMPLATE_SAVE_DLG_TITLE));
        // FavoritesPopupMenuService.cs
        public static string B6B1B7CC_B1EF_5340_A79F_E32C8E38D129 => TranslateText(nameof(B6B1B7CC_B1EF_5340_A79F_E32C8E38D129));
        public static string C654AD34_98E1_0D4B_8F97_349F0CD67CBB => TranslateText(nameof(C654AD34_98E1_0D4B_8F97_349F0CD67CBB));
        public static string D18ECC2A_898E_AF48_A853_7F30CB1A0E95 => TranslateText(nameof(D18ECC2A_898E_AF48_A853_7F30CB1A0E95));
        public static string D663E56B_A2B7_B54A_89CA_2F5E0E01BD54 => TranslateText(nameof(D663E56B_A2B7_B54A_89CA_2F5E0E01BD54));
        public static string D770180A_5B61_DC43_8AC1_65363B478D18 => TranslateText(nameof(D770180A_5B61_DC43_8AC1_65363B478D18));
        public static string D99B6FBC_3BFE_3845_8435_A962C0865C2B => TranslateText(nameof(D99B6FBC_3BFE_3845_8435_A962C0865C2B));
        public static string E31A4412_0945_4E46_87E1_C6FB45DEFA66 => TranslateText(nameof(E31A4412_0945_4E46_87E1_C6FB45DEFA66));
        public static string FABE3B10_ED46_9C48_AB2E_B994D119C86F => TranslateText(nameof(FABE3B10_ED46_9C48_AB2E_B994D119C86F));
        // FenvolinReportEditorStrategy.cs
        public static string ARC_REPORT_TEMPLATE_LOAD_DLG_TITLE => TranslateText(nameof(ARC_REPORT_TEMPLATE_LOAD_DLG_TITLE));
        public static string ARC_REPORT_TEMPLATE_SAVE_DLG_ALLFILTER => TranslateText(nameof(ARC_REPORT_TEMPLATE_SAVE_DLG_ALLFILTER));
        public static string ARC_REPORT_TEMPLATE_SAVE_DLG_FILTER => TranslateText(nameof(ARC_REPORT_TEMPLATE_SAVE_DLG_FILTER));
        public static string ARC_REPORT_TEMPLATE_SAVE_DLG_TITLE => TranslateText(nameof(ARC_REPORT_TEMPLATE_SAVE_DLG_TITLE));
        // FilesGridForm.cs
        public static string Fenvolin_Main_FilesForm_AllFiles => TranslateText(nameof(Fenvolin_Main_FilesForm_AllFiles));
        public static string Fenvolin_Main_FilesForm_Browse => TranslateText(nameof(Fenvolin_Main_FilesForm_Browse));
        public static string Fenvolin_Main_FilesForm_BrowseNewFile => TranslateText(nameof(Fenvolin_Main_FilesForm_BrowseNewFile));
        public static string Fenvolin_Main_FilesForm_CheckIn => TranslateText(nameof(Fenvolin_Main_FilesForm_CheckIn));
        public static string Fenvolin_Main_FilesForm_CheckOut => TranslateText(nameof(Fenvolin_Main_FilesForm_CheckOut));
        public static string Fenvolin_Main_FilesForm_CreateNew => TranslateText(nameof(Fenvolin_Main_FilesForm_CreateNew));
        public static string Fenvolin_Main_FilesForm_CreateNewFile => TranslateText(nameof(Fenvolin_Main_FilesForm_CreateNewFile));
        public static string Fenvolin_Main_FilesForm_CreateNewFileTitle => TranslateText(nameof(Fenvolin_Main_FilesForm_CreateNewFileTitle));
        public static string Fenvolin_Main_FilesForm_Dot => TranslateText(nameof(Fenvolin_Main_FilesForm_Dot));
        public static string Fenvolin_Main_FilesForm_FileArchive => TranslateText(nameof(Fenvolin_Main_FilesForm_FileArchive));
        public static string Fenvolin_Main_FilesForm_FileCommands => TranslateText(nameof(Fenvolin_Main_FilesForm_FileCommands));
        public static string Fenvolin_Main_FilesForm_GetLatest => TranslateText(nameof(Fenvolin_Main_FilesForm_GetLatest));
        public static string Fenvolin_Main_FilesForm_SaveInDatabase => TranslateText(nameof(Fenvolin_Main_FilesForm_SaveInDatabase));
        public static string Fenvolin_Main_FilesForm_SetActive => TranslateText(nameof(Fenvolin_Main_FilesForm_SetActive));
        public static string Fenvolin_Main_FilesForm_SetActiveTitle => TranslateText(nameof(Fenvolin_Main_FilesForm_SetActiveTitle));
        public static string Fenvolin_Main_FilesForm_StoreAsExternalFile => TranslateText(nameof(Fenvolin_Main_FilesForm_StoreAsExternalFile));
        public static string Fenvolin_Main_FilesForm_UndoCheckout => TranslateText(nameof(Fenvolin_Main_FilesForm_UndoCheckout));
        // MainRibbonQuickAccessToolBar.cs
        public static string DevExpress_Bar_Is_Not_Exists => TranslateText(nameof(DevExpress_Bar_Is_Not_Exists));
        // MemoryStatusSectionCommand.cs
        public static string StatusSectionMemorySize => TranslateText(nameof(StatusSectionMemorySize));
        // MovementOfGoodsGridForm.cs
        public static string Fenvolin_Main_MovementOfGoodsForm_AccDocNumber => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_AccDocNumber));
        public static string Fenvolin_Main_MovementOfGoodsForm_Acceptance => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_Acceptance));
        public static string Fenvolin_Main_MovementOfGoodsForm_ConsumerName => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_ConsumerName));
        public static string Fenvolin_Main_MovementOfGoodsForm_Date => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_Date));
        public static string Fenvolin_Main_MovementOfGoodsForm_Operation => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_Operation));
        public static string Fenvolin_Main_MovementOfGoodsForm_Placement => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_Placement));
        public static string Fenvolin_Main_MovementOfGoodsForm_Shipment => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_Shipment));
        public static string Fenvolin_Main_MovementOfGoodsForm_StockPlacementQuantity => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_StockPlacementQuantity));
        public static string Fenvolin_Main_MovementOfGoodsForm_StockPlacementSum => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_StockPlacementSum));
        public static string Fenvolin_Main_MovementOfGoodsForm_SupplierName => TranslateText(nameof(Fenvolin_Main_MovementOfGoodsForm_SupplierName));
        // PlugInBase.cs
        public static string DD_ERR_PluginHasNotBeenAssignedID => TranslateText(nameof(DD_ERR_PluginHasNotBeenAssignedID));
        // PlugInRibbonPages.cs
        public static string FENVOLIN_ITEMEXIST => TranslateText(nameof(FENVOLIN_ITEMEXIST));
        // ProxyModeProperty.cs
        public static string T_代理模式_手动 => TranslateText(nameof(T_代理模式_手动));
        public static string T_代理模式_禁用 => TranslateText(nameof(T_代理模式_禁用));
        public static string T_代理模式_系统 => TranslateText(nameof(T_代理模式_系统));
        // QueryPlanStatusSectionCommand.cs
        public static string NotEnoughPrivilegesStatsDescription => TranslateText(nameof(NotEnoughPrivilegesStatsDescription));
        // ReportDesigner.cs
        public static string Фз_ОткрытиеОтчета => TranslateText(nameof(Фз_ОткрытиеОтчета));
        public static string Фз_СохранениеОтчетаКак => TranslateText(nameof(Фз_СохранениеОтчетаКак));
        public static string Фз_отчеты => TranslateText(nameof(Фз_отчеты));
        // Reporter.PrintForm.cs
        public static string DefaultConstructorParameter => TranslateText(nameof(DefaultConstructorParameter));
        public static string DefaultConstructorParameter0 => TranslateText(nameof(DefaultConstructorParameter0));
        // RibbonControlManager.cs
        public static string FENVOLIN_COMMANDS_CATEGORY => TranslateText(nameof(FENVOLIN_COMMANDS_CATEGORY));
        public static string FENVOLIN_STATUS_SECTION_CATEGORY => TranslateText(nameof(FENVOLIN_STATUS_SECTION_CATEGORY));
        // Tools.cs
        public static string Key_1eb9c9f93fcc4f2498e60981e9d3b813 => TranslateText(nameof(Key_1eb9c9f93fcc4f2498e60981e9d3b813));
        public static string Key_36361ab162db4ef9bf7414614eb80a7f => TranslateText(nameof(Key_36361ab162db4ef9bf7414614eb80a7f));
        public static string Key_a4df0a2fdbff49f3a793c3729b39ec5d => TranslateText(nameof(Key_a4df0a2fdbff49f3a793c3729b39ec5d));
        public static string Key_caffed7b7f244a5b8c91e8f03181d8c2 => TranslateText(nameof(Key_caffed7b7f244a5b8c91e8f03181d8c2));
        // ExitCommand.cs, ServerStatusSectionCommand.cs
        public static string ExitCommand => TranslateText(nameof(ExitCommand));
        public static string SqlServerEdition => TranslateText(nameof(SqlServerEdition));
        // The ID property of the objects GeneralSystem.GetObjectByNotation returns (BaseEditForm).
        public const string ObjectIdProperty = "ID";

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    ///     Helper for formatting text with LangId
    /// </summary>
    [Obsolete("Строка, вероятно, должна быть добавлена в ресурсы. Добавив в ресурсы и заменив строку на LangId..., замените TranslateWarning на Translate. Если уверены что строка не должна быть в ресурсах удалите класс и напишите комментарий")]
    public sealed class TranslateWarning
    {
        private readonly string _id;

        /// <summary>
        /// Parameterless construction leaves _id null, so conversion and ToString return null.
        /// </summary>
        public TranslateWarning()
        {
        }

        /// <summary>
        ///     Initializes Translate helper.
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public TranslateWarning(string id)
        {
            _id = id;
        }

        public static explicit operator TranslateWarning(string id)
        {
            return new TranslateWarning(id);
        }

        /// <summary>
        /// TranslateWarning is marked Obsolete, so each use raises a compiler warning; this
        /// conversion returns the stored text as is, with no call to LanguageSupport.
        /// </summary>
        public static implicit operator string(TranslateWarning helper)
        {
            return helper._id;
        }

        public override string ToString()
        {
            return _id;
        }
    }
}
