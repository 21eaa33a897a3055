namespace Zenvidex.Fenvolin.Forms
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class LangId
    {
        public LangId()
        {
        }

        [ComVisible(false)]
        public class EventTypes
        {
            public const string Preparing = "Vogbit_Forms_EventType_Preparing";
            public const string Prepared = "Vogbit_Forms_EventTypel_Prepared";
            public const string Opening = "Vogbit_Forms_EventType_Opening";
            public const string Open = "Vogbit_Forms_EventType_Open";
            public const string Closing = "Vogbit_Forms_EventType_Closing";
            public const string Closed = "Vogbit_Forms_EventType_Closed";
            public const string Saving = "Vogbit_Forms_EventType_Saving";
            public const string Saved = "Vogbit_Forms_EventType_Saved";
            public const string Deleting = "Vogbit_Forms_EventType_Deleting";
            public const string Deleted = "Vogbit_Forms_EventType_Deleted";
            public const string AddViewerSource = "Vogbit_Forms_EventTypeEditCtrl_AddViewerSource";

            public EventTypes()
            {
            }
        }

        [ComVisible(false)]
        public class StatusTexts
        {
            public const string PreparingQuery = "Vogbit_Forms_DataForm_PreparingQuery";
            public const string QueryPrepared = "Vogbit_Forms_DataForm_QueryPrepared";
            public const string LoadingData = "Vogbit_Forms_DataForm_LoadingData";
            public const string RecordsLoaded = "Vogbit_Forms_DataForm_RecordsLoaded";
            public const string Closing = "Vogbit_Forms_DataForm_Closing";
            public const string Closed = "Vogbit_Forms_DataForm_Closed";
            public const string SavingChanges = "Vogbit_Forms_DataForm_SavingChanges";
            public const string ChangesSaved = "Vogbit_Forms_DataForm_ChangesSaved";
            public const string Deleting = "Vogbit_Forms_DataForm_Deleting";
            public const string ItemDeleted = "Vogbit_Forms_DataForm_ItemDeleted";
            public const string Ready = "Vogbit_Forms_BaseForm_Ready";
            public const string ConnectingToDatabase = "Vogbit_Forms_LoginDlg_ConnectingToDatabase";
            public const string Connected = "Vogbit_Forms_LoginDlg_Connected";
            public const string Disconnected = "Vogbit_Forms_LoginDlg_Disconnected";
            public const string NoDataAvailable = "Vogbit_Forms_GridForm_NoDataAvailable";
            public const string RecordsSelected = "Vogbit_Forms_GridForm_RecordsSelected";
            public const string ConnectedAndReadToUse = "Vogbit_Forms_ReadyToUse";
            public const string MemorySizeMb = "Vogbit_Forms_StatusBar_MemorySizeMb";

            public StatusTexts()
            {
            }
        }

        [ComVisible(false)]
        public class RibbonFavorites
        {
            public const string NewGroup = "Vogbit_Forms_RibbonFavorites_NewGroup";
            public const string EnterNewGroupName = "Vogbit_Forms_RibbonFavorites_EnterNewGroupName";
            public const string EmptyPageMessageText = "Vogbit_Forms_RibbonFavorites_EmptyPageMessageText";
            public const string EmptyGroupNameWarningText = "Vogbit_RibbonFavorites_EmptyGroupNameWarningText";
            public const string ExistingGroupNameWarningText = "Vogbit_RibbonFavorites_ExistingGroupNameWarningText";
            public const string MoveToGroup = "Vogbit_Forms_RibbonFavorites_MoveToGroup";
            public const string MoveToNewGroup = "Vogbit_Forms_RibbonFavorites_MoveToNewGroup";
            public const string RemoveButton = "Vogbit_Forms_RibbonFavorites_RemoveButton";
            public const string RenamePageGroup = "Vogbit_Forms_RibbonFavorites_RenamePageGroup";
            public const string RemovePageGroup = "Vogbit_Forms_RibbonFavorites_RemovePageGroup";
            public const string AddToGroup = "Vogbit_Forms_RibbonFavorites_AddToGroup";
            public const string AddToNewGroup = "Vogbit_Forms_RibbonFavorites_AddToNewGroup";
            public const string MinimizeRibbon = "Vogbit_Forms_RibbonFavorites_MinimizeRibbon";

            public RibbonFavorites()
            {
            }
        }

        [ComVisible(false)]
        public class BarCategory
        {
            public const string File = "Vogbit_Forms_MainForm_File";
            public const string Edit = "Vogbit_Forms_MainForm_Edit";
            public const string Tools = "Vogbit_Forms_MainForm_Tools";
            public const string Window = "Vogbit_Forms_MainForm_Window";
            public const string Help = "Vogbit_Forms_MainForm_Help";

            public BarCategory()
            {
            }
        }

        [ComVisible(false)]
        public class MainFormStatusText
        {
            public const string ConnectingToDatabase = "Vogbit_Forms_MainForm_ConnectingToDatabase";
            public const string Connected = "Vogbit_Forms_MainForm_Connected";
            public const string DisconnectingFromDatabase = "Vogbit_Forms_MainForm_DisconnectingFromDatabase";
            public const string Disconnected = "Vogbit_Forms_MainForm_Disconnected";

            public MainFormStatusText()
            {
            }
        }

        [ComVisible(false)]
        public class MessageBox
        {
            public const string Error = "Vogbit_Forms_MessageBox_Error";
            public const string Information = "Vogbit_Forms_MessageBox_Information";
            public const string Question = "Vogbit_Forms_MessageBox_Question";
            public const string Warning = "Vogbit_Forms_MessageBox_Warning";

            public MessageBox()
            {
            }
        }

        [ComVisible(false)]
        public class ConditionConverter
        {
            public const string ParameterCannotBeConverted = "Vogbit_Forms_ConditionConverter_ParameterCannotBeConverted";
            public const string ConditionConversionErrorAnExpressionWasExpected = "Vogbit_Forms_ConditionConverter_ConditionConversionErrorAnExpressionWasExpected";
            public const string UnaryPlusIsNotAllowedForNonnumericTypesTheTypeOfTheArgumentIs = "Vogbit_Forms_ConditionConverter_UnaryPlusIsNotAllowedForNonnumericTypesTheTypeOfTheArgumentIs";
            public const string FunctionsAreNotSupportedInFilter = "Vogbit_Forms_ConditionConverter_FunctionsAreNotSupportedInFilter";
            public const string CouldNotConvertDevExpressFilterToBizObjectFilterInvalidStackState = "Vogbit_Forms_ConditionConverter_CouldNotConvertDevExpressFilterToBizObjectFilterInvalidStackState";
            public const string AggregateFunctionIsNotSupported = "Vogbit_Forms_ConditionConverter_AggregateFunctionIsNotSupported";
            public const string OperandValueTypeIsNotSupported = "Vogbit_Forms_ConditionConverter_OperandValueTypeIsNotSupported";
            public const string GroupOperatorTypeIsNotSupported = "Vogbit_Forms_ConditionConverter_GroupOperatorTypeIsNotSupported";
            public const string UnaryOperatorTypeIsNotSupported = "Vogbit_Forms_ConditionConverter_UnaryOperatorTypeIsNotSupported";
            public const string BinaryOperatorTypeIsNotSupported = "Vogbit_Forms_ConditionConverter_BinaryOperatorTypeIsNotSupported";
            public const string CouldNotConvertDevExpressFilterToBizObjectListFilter = "Vogbit_Forms_ConditionConverter_CouldNotConvertDevExpressFilterToBizObjectListFilter";
            public const string ArgumentMustBeAnOperandValue = "Vogbit_Forms_ArgumentMustBeAnOperandValue";

            public ConditionConverter()
            {
            }
        }

        [ComVisible(false)]
        public class ProgressForm
        {
            public const string CancellingOperation = "Vogbit_Forms_ProgressForm_CancellingOperation";

            public ProgressForm()
            {
            }
        }

        [ComVisible(false)]
        public class ProgressInfo
        {
            public const string CannotCloseProgressFormTimeout = "Vogbit_Forms_ProgressInfo_CannotCloseProgressFormTimeout";
            public const string ProgressInfoHasBeenClosedAndCannotOpen = "Vogbit_Forms_ProgressInfo_ProgressInfoHasBeenClosedAndCannotOpen";
            public const string CannotOpenProgressFormTimeout = "Vogbit_Forms_ProgressInfo_CannotOpenProgressFormTimeout";

            public ProgressInfo()
            {
            }
        }

        [ComVisible(false)]
        public class FilterPanel
        {
            public const string EditFilter = "Vogbit_Forms_FilterPanel_EditFilter";
            public const string Warning = "Vogbit_Forms_FilterPanel_Warning";
            public const string SomeFieldsAreMissingInTheSourceTheFilterHasBeenCorrected = "Vogbit_Forms_FilterPanel_SomeFieldsAreMissingInTheSourceTheFilterHasBeenCorrected";

            public FilterPanel()
            {
            }
        }

        public class FindPanel
        {
            public const string Caption = "Vogbit_Forms_FindPanelBehavior_Caption";
            public const string Default = "Vogbit_Forms_FindPanelBehavior_Default";
            public const string Search = "Vogbit_Forms_FindPanelBehavior_Search";
            public const string Filter = "Vogbit_Forms_FindPanelBehavior_Find";

            public FindPanel()
            {
            }
        }

        [ComVisible(false)]
        public class QueryExtractor
        {
            public const string CheckThatDataSourceOfTheCurrentFormIsNotNullAndIsDataObjectList = "Vogbit_Forms_DataForm_CannotBuildFormDataSourceTreeCheckThatDataSourceOfTheCurrentFormIsNotNullAndIsDataObjectList";
            public const string CannotBuildFormDataSourceTreeDataSourcePropertyOfMasterFormIsNull = "Vogbit_Forms_DataForm_CannotBuildFormDataSourceTreeDataSourcePropertyOfMasterFormIsNull";

            public QueryExtractor()
            {
            }
        }

        [ComVisible(false)]
        public class QueryMappingObject
        {
            public const string Name = "Vogbit_Forms_QueryMappingObjects_Name";
            public const string ParameterName = "Vogbit_Forms_QueryMappingObjects_ParameterName";
            public const string Type = "Vogbit_Forms_QueryMappingObjects_Type";
            public const string ParameterType = "Vogbit_Forms_QueryMappingObjects_ParameterType";
            public const string MasterField = "Vogbit_Forms_QueryMappingObjects_MasterField";
            public const string TheFieldInTheParentDataSourceToMapToTheParameter = "Vogbit_Forms_QueryMappingObjects_TheFieldInTheParentDataSourceToMapToTheParameter";

            public QueryMappingObject()
            {
            }
        }

        [ComVisible(false)]
        public class FormJoinTypeObject
        {
            public const string Left = "Vogbit_Forms_FormJoinTypeObjects_Left";
            public const string Inner = "Vogbit_Forms_FormJoinTypeObjects_Inner";
            public const string FormName = "Vogbit_Forms_FormJoinTypeObjects_FormName";
            public const string TheNameOfTheForm = "Vogbit_Forms_FormJoinTypeObjects_FormNameDescription";
            public const string Id = "Vogbit_Forms_FormJoinTypeObjects_Id";
            public const string FormIdentifier = "Vogbit_Forms_FormJoinTypeObjects_FormIdentifier";
            public const string JoinType = "Vogbit_Forms_FormJoinTypeObjects_JoinType";
            public const string TypeOfJoinWillBeUsedToJoinFormsDataSourceToMasterFormDataSource = "Vogbit_Forms_FormJoinTypeObjects_TheTypeOfTheJoinThatWillBeUsedToJoinTheFormsDataSourceToTheMasterFormDataSource";
            public const string ParentId = "Vogbit_Forms_FormJoinTypeObjects_ParentId";
            public const string ParentFromIdentifier = "Vogbit_Forms_FormJoinTypeObjects_ParentFromIdentifier";

            public FormJoinTypeObject()
            {
            }
        }

        public class Connections
        {
            public const string ConnectionCaption = "Vogbit_Forms_Connections_Connection";
            public const string ConnectionsCaption = "Vogbit_Forms_Connections_Connections";
            public const string LookingForSQLServers = "Vogbit_Forms_Connections_LookingForSQLServers";
            public const string LookingForDatabases = "Vogbit_Forms_Connections_LookingForDatabases";
            public const string AvailableConnections = "Vogbit_Forms_Connections_AvailableConnections";
            public const string UnknownResource = "Vogbit_Forms_Connections_UnknownResource";

            public Connections()
            {
            }
        }

        public class Themes
        {
            public const string Caramel = "Vogbit_Forms_SkinThemes_Caramel";
            public const string CaramelDescription = "Vogbit_Forms_SkinThemes_CaramelTheme";
            public const string MoneyTwins = "Vogbit_Forms_SkinThemes_MoneyTwins";
            public const string MoneyTwinsDescription = "Vogbit_Forms_SkinThemes_MoneyTwinsTheme";
            public const string Lilian = "Vogbit_Forms_SkinThemes_Lilian";
            public const string LilianDescription = "Vogbit_Forms_SkinThemes_LilianTheme";
            public const string iMaginary = "Vogbit_Forms_SkinThemes_iMaginary";
            public const string iMaginaryDescription = "Vogbit_Forms_SkinThemes_iMaginaryTheme";
            public const string TheAsphaltWorld = "Vogbit_Forms_SkinThemes_TheAsphaltWorld";
            public const string TheAsphaltWorldDescription = "Vogbit_Forms_SkinThemes_TheAsphaltWorldTheme";
            public const string Blue = "Vogbit_Forms_SkinThemes_Blue";
            public const string BlueDescription = "Vogbit_Forms_SkinThemes_BlueTheme";
            public const string Black = "Vogbit_Forms_SkinThemes_Black";
            public const string BlackDescription = "Vogbit_Forms_SkinThemes_BlackTheme";

            public Themes()
            {
            }

            public class BonusSkins
            {
                public const string Coffee = "Vogbit_Forms_BonusSkinThemes_Coffee";
                public const string CoffeeDescription = "Vogbit_Forms_BonusSkinThemes_CoffeeTheme";
                public const string LiquidSky = "Vogbit_Forms_BonusSkinThemes_LiquidSky";
                public const string LiquidSkyDescription = "Vogbit_Forms_BonusSkinThemes_LiquidSkyTheme";
                public const string LondonLiquidSky = "Vogbit_Forms_BonusSkinThemes_LondonLiquidSky";
                public const string LondonLiquidSkyDescription = "Vogbit_Forms_BonusSkinThemes_LondonLiquidSkyTheme";
                public const string GlassOceans = "Vogbit_Forms_BonusSkinThemes_GlassOceans";
                public const string GlassOceansDescription = "Vogbit_Forms_BonusSkinThemes_GlassOceansTheme";
                public const string Stardust = "Vogbit_Forms_BonusSkinThemes_Stardust";
                public const string StardustDescription = "Vogbit_Forms_BonusSkinThemes_StardustTheme";
                public const string Xmas2008Blue = "Vogbit_Forms_BonusSkinThemes_Xmas2008Blue";
                public const string Xmas2008BlueDescription = "Vogbit_Forms_BonusSkinThemes_Xmas2008BlueTheme";
                public const string Valentine = "Vogbit_Forms_BonusSkinThemes_Valentine";
                public const string ValentineDescription = "Vogbit_Forms_BonusSkinThemes_ValentineTheme";
                public const string McSkin = "Vogbit_Forms_BonusSkinThemes_McSkin";
                public const string McSkinDescription = "Vogbit_Forms_BonusSkinThemes_McSkinTheme";
                public const string VisualStudio2013Blue = "Vogbit_Forms_BonusSkinThemes_VisualStudio2013Blue";
                public const string VisualStudio2013BlueDescription = "Vogbit_Forms_BonusSkinThemes_VisualStudio2013BlueTheme";
                public const string VisualStudio2013Dark = "Vogbit_Forms_BonusSkinThemes_VisualStudio2013Dark";
                public const string VisualStudio2013DarkDescription = "Vogbit_Forms_BonusSkinThemes_VisualStudio2013DarkTheme";
                public const string VisualStudio2013Light = "Vogbit_Forms_BonusSkinThemes_VisualStudio2013Light";
                public const string VisualStudio2013LightDescription = "Vogbit_Forms_BonusSkinThemes_VisualStudio2013LightTheme";

                public BonusSkins()
                {
                }
            }

            public class OfficeSkins
            {
                public const string Office2007Black = "Vogbit_Forms_OfficeSkinThemes_Office2007Black";
                public const string Office2007BlackDescription = "Vogbit_Forms_OfficeSkinThemes_Office2007BlackTheme";
                public const string Office2007Blue = "Vogbit_Forms_OfficeSkinThemes_Office2007Blue";
                public const string Office2007BlueDescription = "Vogbit_Forms_OfficeSkinThemes_Office2007BlueTheme";
                public const string Office2007Silver = "Vogbit_Forms_OfficeSkinThemes_Office2007Silver";
                public const string Office2007SilverDescription = "Vogbit_Forms_OfficeSkinThemes_Office2007SilverTheme";
                public const string Office2007Green = "Vogbit_Forms_OfficeSkinThemes_Office2007Green";
                public const string Office2007GreenDescription = "Vogbit_Forms_OfficeSkinThemes_Office2007GreenTheme";
                public const string Office2007Pink = "Vogbit_Forms_OfficeSkinThemes_Office2007Pink";
                public const string Office2007PinkDescription = "Vogbit_Forms_OfficeSkinThemes_Office2007PinkTheme";
                public const string Office2016Colorful = "Vogbit_Forms_OfficeSkinThemes_Office2016Colorful";
                public const string Office2016ColorfulDescription = "Vogbit_Forms_OfficeSkinThemes_Office2016ColorfulTheme";
                public const string Office2016Dark = "Vogbit_Forms_OfficeSkinThemes_Office2016Dark";
                public const string Office2016DarkDescription = "Vogbit_Forms_OfficeSkinThemes_Office2016DarkTheme";
                public const string Office2016Black = "Vogbit_Forms_OfficeSkinThemes_Office2016Black";
                public const string Office2016BlackDescription = "Vogbit_Forms_OfficeSkinThemes_Office2016BlackTheme";
                public const string Office2019Gray = "Vogbit_Forms_OfficeSkinThemes_Office2019Gray";
                public const string Office2019GrayDescription = "Vogbit_Forms_OfficeSkinThemes_Office2019GrayDescription";
                public const string Office2019Dark = "Vogbit_Forms_OfficeSkinThemes_Office2019Dark";
                public const string Office2019DarkDescription = "Vogbit_Forms_OfficeSkinThemes_Office2019DarkDescription";
                public const string Office2019Light = "Vogbit_Forms_OfficeSkinThemes_Office2019Light";
                public const string Office2019LightDescription = "Vogbit_Forms_OfficeSkinThemes_Office2019LightDescription";
                public const string Office2019Black = "Vogbit_Forms_OfficeSkinThemes_Office2019Black";
                public const string Office2019BlackDescription = "Vogbit_Forms_OfficeSkinThemes_Office2019BlackDescription";

                public OfficeSkins()
                {
                }
            }

            public class Windows11Skins
            {
                public const string Light = "Vogbit_Forms_Windows11SkinThemes_Light";
                public const string LightDescription = "Vogbit_Forms_Windows11SkinThemes_LightDescription";
                public const string Black = "Vogbit_Forms_Windows11SkinThemes_Black";
                public const string BlackDescription = "Vogbit_Forms_Windows11SkinThemes_BlackDescription";
                public const string Dark = "Vogbit_Forms_Windows11SkinThemes_Dark";
                public const string DarkDescription = "Vogbit_Forms_Windows11SkinThemes_DarkDescription";
                public const string Gray = "Vogbit_Forms_Windows11SkinThemes_Gray";
                public const string GrayDescription = "Vogbit_Forms_Windows11SkinThemes_GrayDescription";

                public Windows11Skins()
                {
                }
            }
        }

        public class DataForm
        {
            public const string CannotSaveTheQueryTheRootFormDoesNotSupportQuerySaving = "Vogbit_Forms_DataForm_CannotSaveTheQueryTheRootFormDoesNotSupportQuerySaving";
            public const string AnErrorOccuredWhileLoadingAStoredFilterForThisForm = "Vogbit_Forms_DataForm_AnErrorOccuredWhileLoadingAStoredFilterForThisForm";
            public const string SendToMessageRecipient = "Vogbit_Forms_DataForm_SendToMessageRecipient";

            public DataForm()
            {
            }
        }

        public class ThemeBase
        {
            public const string DescriptionAttributeIsNotAssigned = "Vogbit_Forms_ThemeBase_DescriptionAttributeIsNotAssigned";
            public const string CaptionAttributeIsNotAssigned = "Vogbit_Forms_ThemeBase_CaptionAttributeIsNotAssigned";
            public const string NameAttributeIsNotAssigned = "Vogbit_Forms_ThemeBase_NameAttributeIsNotAssigned";
            public const string IDAttributeIsNotAssigned = "Vogbit_Forms_ThemeBase_IDAttributeIsNotAssigned";

            public ThemeBase()
            {
            }
        }

        public class JoinTypesGridForm
        {
            public const string ViewResultsOfTheQueryWithTheChosenJoinTypes = "Vogbit_Forms_JoinTypesGridForm_ViewResultsOfTheQueryWithTheChosenJoinTypes";
            public const string ViewResults = "Vogbit_Forms_JoinTypesGridForm_ViewResults";
            public const string SomeFormsDoNotSupportQuerySaving = "Vogbit_Forms_JoinTypesGridForm_SomeFormsDoNotSupportQuerySaving";

            public JoinTypesGridForm()
            {
            }
        }

        public class BaseWizardForm
        {
            public const string Back = "Vogbit_Forms_BaseWizardForm_Back";
            public const string Next = "Vogbit_Forms_BaseWizardForm_Next";
            public const string Finish = "Vogbit_Forms_BaseWizardForm_Finish";

            public BaseWizardForm()
            {
            }
        }

        public class UpdateLicenseForm
        {
            public const string Update = "Vogbit_Forms_UpdateLicenseForm_Update";

            public UpdateLicenseForm()
            {
            }
        }

        public class TransportChooseForm
        {
            public const string Filter = "Vogbit_Forms_TransportChooseForm_Filter";

            public TransportChooseForm()
            {
            }
        }

        public class QueryDataForm
        {
            public const string ErrorOpeningQueryDataFormCannotLoadTheQuery = "Vogbit_Forms_QueryDataForm_ErrorOpeningQueryDataFormCannotLoadTheQuery";

            public QueryDataForm()
            {
            }
        }

        public class ClientOptionsForm
        {
            public const string MultipleDocuments = "Vogbit_Forms_MultipleDocumentsMDI";
            public const string TabbedDocuments = "Vogbit_Forms_TabbedDocuments";
            public const string SwitchOffDpiScaling = "Vogbit_Forms_ClientOptionsForm_SwitchOffDpiScaling";
            public const string SwitchOnDpiScaling = "Vogbit_Forms_ClientOptionsForm_SwitchOnDpiScaling";
            public const string AskForChangingDpiScalingAndRestart = "Vogbit_Forms_ClientOptionsForm_AskForChangingDpiScalingAndRestart";

            public ClientOptionsForm()
            {
            }
        }

        public class DataControlEvents
        {
            public const string DataControlHasNotBeenInitialized = "Vogbit_Forms_DataControlEvents_DataControlHasNotBeenInitialized";

            public DataControlEvents()
            {
            }
        }

        public class BaseDataControl
        {
            public const string ThisControlDoesNotSupportFiltering = "Vogbit_Forms_BaseDataControl_ThisControlDoesNotSupportFiltering";

            public BaseDataControl()
            {
            }
        }

        public class RegistrationWizard
        {
            public const string LicenseFilestlicAllFiles = "Zenvidex_Vogbit_Forms_RegistrationWizard_LicenseFilestlicAllFiles";
            public const string RegistrationFilesinfoAllFiles = "Zenvidex_Vogbit_Forms_RegistrationWizard_RegistrationFilesinfoAllFiles";
            public const string InvalidSerialNumberFormat = "Zenvidex_Vogbit_Forms_RegistrationWizard_InvalidSerialNumberFormat";
            public const string TheFollowingErrorOccuredWhileApplyingTheSpecifiedLicenseFile = "Zenvidex_Vogbit_Forms_RegistrationWizard_TheFollowingErrorOccuredWhileApplyingTheSpecifiedLicenseFile";
            public const string SpecifiedLicenseIsNotValidObtainAndSpecifyValidLicenseFile = "Zenvidex_Vogbit_Forms_RegistrationWizard_TheSpecifiedLicenseIsNotValidPleaseObtainAndSpecifyAValidLicenseFile";
            public const string RegistrationWizardTitle = "Zenvidex_Vogbit_Forms_RegistrationWizard_RegistrationWizard";
            public const string DoYouWantToExitTheRegistrationWizard = "Zenvidex_Vogbit_Forms_RegistrationWizard_DoYouWantToExitTheRegistrationWizard";

            public RegistrationWizard()
            {
            }
        }

        public class MainForm
        {
            public const string SaveState = "Zenvidex_Vogbit_Forms_MainForm_SaveState";
            public const string LoadState = "Zenvidex_Vogbit_Forms_MainForm_LoadState";
            public const string SpecifiedFileWasNotFound = "Zenvidex_Vogbit_Forms_MainForm_TheSpecifiedFileWasNotFound";
            public const string FileNameCannotBeNullOrEmpty = "Zenvidex_Vogbit_Forms_MainForm_FileNameCannotBeNullOrEmpty";

            public MainForm()
            {
            }
        }

        public class ExitMessageBox
        {
            public const string ExitWithoutConfirmationOption = "Vogbit_Forms_ClientSettings_ExitWithoutConfirmation";
            public const string ExitButton = "Zenvidex_Vogbit_Forms_ExitMessageBox_Exit";
            public const string ExitWithoutConfirmationButton = "Zenvidex_Vogbit_Forms_ExitMessageBox_ExitWithoutConfirmation";
            public const string QuestionMessage = "Zenvidex_Vogbit_Forms_ExitMessageBox_QuestionMessage";
            public const string ExitWithoutConfirmationDescription = "Zenvidex_Vogbit_Forms_ExitMessageBox_ExitWithoutConfirmationDescription";

            public ExitMessageBox()
            {
            }
        }

        public static class EditDialog
        {
            public const string EditButton = "Vogbit_Forms_EditDialog_EditButton";
            public const string PreviewButton = "Vogbit_Forms_EditDialog_PreviewButton";
            public const string Preview = "Vogbit_Forms_EditDialog_Preview";
        }

        public static class ErrorDialog
        {
            public const string ScreenshotIsCopiedToClipboard = "Vogbit_Forms_ErrorDialog_ScreenshotIsCopiedToClipboard";
        }

        public static class Proxy
        {
            public const string OptionsCaption = "Vogbit_Forms_Proxy_OptionsCaption";
            public const string ModeCaption = "Vogbit_Forms_Proxy_ModeCaption";
            public const string UrlCaption = "Vogbit_Forms_Proxy_UrlCaption";
            public const string UseAuthenticationCaption = "Vogbit_Forms_Proxy_UseAuthenticationCaption";
            public const string LoginCaption = "Vogbit_Forms_Proxy_LoginCaption";
            public const string PasswordCaption = "Vogbit_Forms_Proxy_PasswordCaption";
            public const string NoProxy = "Vogbit_Forms_Proxy_NoProxy";
            public const string Automatic = "Vogbit_Forms_Proxy_Automatic";
            public const string Manual = "Vogbit_Forms_Proxy_Manual";
            public const string DialogWarning = "Vogbit_Forms_Proxy_DialogWarning";
            public const string DialogWarningSourceError = "Vogbit_Forms_Proxy_DialogWarningSourceError";
            public const string TestConnectionButton = "Vogbit_Forms_Proxy_TestConnectionButton";
        }

        public static class QueryParameters
        {
            public const string ParameterNameDescription = "Vogbit_Forms_QueryParameters_ParameterNameDescription";
            public const string ParameterTypeDescription = "Vogbit_Forms_QueryParameters_ParameterTypeDescription";
            public const string ParameterValueDescription = "Vogbit_Forms_QueryParameters_ParameterValueDescription";
            public const string ParameterTypeNotSupported = "Vogbit_Forms_QueryParameters_ParameterTypeNotSupported";
            public const string ParameterName = "Vogbit_Forms_QueryParameters_ParameterName";
            public const string ParameterValue = "Vogbit_Forms_QueryParameters_ParameterValue";
            public const string QueryParameterType = "Vogbit_Forms_QueryParameters_Type";
        }

        public static class QueryParametersGridForm
        {
            public const string QueryParameters = "Vogbit_Forms_QueryParametersGridForm_QueryParameters";
        }

        public static class Reporting
        {
            public const string CreateReport = "Vogbit_Forms_Reporting_CreateReport";
            public const string CreateReportTooltip = "Vogbit_Forms_Reporting_CreateReportTooltip";
            public const string LoadFromVogbitReportFile = "Vogbit_Forms_Reporting_LoadFromVogbitReportFile";
            public const string SaveToVogbitReportFile = "Vogbit_Forms_Reporting_SaveToVogbitReportFile";
            public const string VogbitReportFileTypeName = "Vogbit_Forms_Reporting_VogbitReportFileTypeName";
        }

        public const string ObjectTreeFolders_Folders = "Vogbit_Forms_ObjectTreeFolders_Folderd";
        public const string Categories = "Vogbit_Forms_Categories";
        public const string Folder = "Vogbit_Forms_ObjectTreeFolder_Folder";
        public const string CutToClipboard = "Vogbit_Forms_DataForm_CutToClipboard";
        public const string CopyToClipboard = "Vogbit_Forms_DataForm_CopyToClipboard";
        public const string PasteFromClipboard = "Vogbit_Forms_DataForm_PasteFromClipboard";
        public const string SelectAll = "Vogbit_Forms_DataForm_SelectAll";
        public const string CreateNew = "Vogbit_Forms_DataForm_CreateNew";
        public const string Properties = "Vogbit_Forms_DataForm_Properties";
        public const string SaveChanges = "Vogbit_Forms_DataForm_SaveChanges";
        public const string UndoChanges = "Vogbit_Forms_DataForm_UndoChanges";
        public const string RefreshData = "Vogbit_Forms_DataForm_RefreshData";
        public const string Toolbar = "Vogbit_Forms_XtraForm_Toolbar";
        public const string ToolbarCategory = "Vogbit_Forms_XtraForm_ToolbarCategory";
        public const string ShowToolbar = "Vogbit_Forms_XtraForm_ShowToolbar";
        public const string ViewOptions = "Vogbit_Forms_XtraForm_ViewOptions";
        public const string CustomizeToolbar = "Vogbit_Forms_XtraForm_CustomizeToolbar";
        public const string EditCategory = "Vogbit_Forms_DataForm_Edit";
        public const string DataCategory = "Vogbit_Forms_DataForm_Data";
        public const string CreateNewCaption = "Vogbit_Forms_DataForm_CreateNewCaption";
        public const string DeleteCaption = "Vogbit_Forms_DataForm_DeleteCaption";
        public const string PropertiesCaption = "Vogbit_Forms_DataForm_PropertiesCaption";
        public const string ApplyCaption = "Vogbit_Forms_DataForm_ApplyCaption";
        public const string Cancel = "Vogbit_Forms_DataForm_Cancel";
        public const string Refresh = "Vogbit_Forms_DataForm_Refresh";
        public const string Filter = "Vogbit_Forms_DataForm_Filter";
        public const string FilterHint = "Vogbit_Forms_DataForm_FilterHint";
        public const string StoredFilters = "Vogbit_Forms_DataForm_StoredFilters";
        public const string FoldersCategory = "Vogbit_Forms_BaseObjectGridForm_FoldersCategory";
        public const string ChangeFolder = "Vogbit_Forms_BaseObjectGridForm_ChangeFolder";
        public const string CategoruButton = "Vogbit_Forms_BaseObjectGridForm_Category";
        public const string SetFolder = "Vogbit_Forms_BaseObjectGridForm_SetFolder";
        public const string ShowFullFolderFields = "Vogbit_Forms_BaseObjectGridForm_ShowFullFolderFields";
        public const string AddFromCategory = "Vogbit_Forms_ObjectGridForm_AddFromCategory";
        public const string AddFromCatalog = "Vogbit_Forms_ObjectGridForm_AddFromCatalog";
        public const string ChangeFolderEdit = "Vogbit_Forms_ObjectGridForm_ChangeFolder";
        public const string RemoveFromFolder = "Vogbit_Forms_ObjectGridForm_RemoveFromFolder";
        public const string ChooseCategory = "Vogbit_Forms_ObjectGridForm_ChooseCategory";
        public const string ShowEntireCatalog = "Vogbit_Forms_ObjectGridForm_HideCategory";
        public const string SetFolderCaption = "Vogbit_Forms_ObjectGridForm_SetFolder";
        public const string ShowFullFolderFieldsCaption = "Vogbit_Forms_ObjectGridForm_ShowFullFolderFields";
        public const string ShowElementsOfCurrentNodeAndAllSubnodes = "Vogbit_Forms_ObjectGridForm_ShowElementsOfCurrentNodeAndAllSubnodes";
        public const string DetailForms = "Vogbit_Forms_MultiForm_DetailForms";
        public const string DetailFormsMenu = "Vogbit_Forms_MultiForm_DetailFormsMenu";
        public const string ColumnAutoWidth = "Vogbit_Forms_GridForm_ColumnAutoWidth";
        public const string ShowGroupPanel = "Vogbit_Forms_GridForm_ShowGroupPanel";
        public const string AutoMoveRowFocus = "Vogbit_Forms_GridForm_AutoMoveRowFocus";
        public const string RowAutoHeight = "Vogbit_Forms_GridForm_RowAutoHeight";
        public const string NoDataAvailable = "Vogbit_Forms_BaseEditForm_NoDataAvailable";
        public const string ResetLayout = "Vogbit_Forms_XtraForm_ResetLayout";
        public const string General = "Vogbit_Forms_GridSettings_General";
        public const string SaveToResources = "Vogbit_Forms_XtraForm_SaveToResources";
        public const string FindButton = "Vogbit_Forms_BaseObjectGridForm_Find";
        public const string QuickFind = "Vogbit_Forms_LangId_QuickFind";
        public const string UseWindowsAuthentication = "Vogbit_Forms_LoginDlg_UseWindowsAuthentication";
        public const string UseSQLServerAuthentication = "Vogbit_Forms_LoginDlg_UseSQLServerAuthentication";
        public const string ShowCategoryPanel = "Vogbit_Forms_MultiForm_ShowCategotyPanel";
        public const string Filters = "Vogbit_Forms_FiltersForm_Filters";
        public const string Loading = "Vogbit_Forms_MultiForm_Loading";
        public const string MyReports = "Vogbit_Forms_LangId_MyReports";
        public const string MyReportsSelected = "Vogbit_Forms_LangId_MyReportsSelected";
        public const string ReportTemplates = "Vogbit_Forms_LangId_ReportTemplates";
        public const string ScriptCustomize = "Vogbit_Forms_XtraForm_ScriptCustomize";
        public const string ScriptCustomizeSettings = "Vogbit_Forms_ScriptCustomizeSettings_ScriptCustomize";
        public const string CreateNewChild = "Vogbit_Forms_ScriptCustomizeTreeForm_CreateNewChild";
        public const string MoveUp = "Vogbit_Forms_MoveUp";
        public const string MoveDown = "Vogbit_Forms_MoveDown";
        public const string MoveLeft = "Vogbit_Forms_MoveLeft";
        public const string MoveRight = "Vogbit_Forms_MoveRight";
        public const string EditBarItem = "Vogbit_Forms_ScriptCustomizeEditForm_EditBarItem";
        public const string CreateSubMenu = "Vogbit_Forms_ScriptCustomizeTreeForm_CreateSubMenu";
        public const string CreateChildSubMenu = "Vogbit_Forms_ScriptCustomizeTreeForm_CreateChildSubMenu";
        public const string SubMenu = "Vogbit_Forms_ScriptCustomizeEditMenuForm_SubMenu";
        public const string VisibleColumns = "Vogbit_Forms_DataForm_VisibleColumns";
        public const string Miscellaneous = "Vogbit_Forms_DataForm_Miscellaneous";
        public const string SaveQuery = "Vogbit_Forms_DataForm_SaveQuery";
        public const string SaveQueryBasedOnOpenForms = "Vogbit_Forms_DataForm_SaveQueryBasedOnOpenForms";
        public const string StepOf = "Vogbit_Forms_BaseWizardDlg_StepOf";
        public const string ScriptEventsSettings = "Vogbit_Forms_ScriptEventsSettings_Events";
        public const string EditEvent = "Vogbit_Forms_ScriptEventsEditForm_EditEvent";
        public const string ExecutingScript = "Vogbit_Forms_DataForm_ExcutingScript";
        public const string ScriptEvents = "Vogbit_Forms_ScriptEventsGridForm_ScriptEvents";
        public const string DeleteSelectedRows = "Vogbit_Forms_DataForm_AreYouSureYouWishToDeleteSelectedRows";
        public const string DeleteThisRow = "Vogbit_Forms_DataForm_AreYouSureYouWishToDeleteThisRow";
        public const string DeletingSelectedItems = "Vogbit_Forms_DataForm_DeletingSelectedItems";
        public const string FromDeleting = "Vogbit_Forms_DataForm_FromDeleting";
        public const string ImplementGetSelectedItemsMethod = "Vogbit_Forms_DataForm_ImplementGetSelectedItemsMethod";
        public const string Unbound = "Vogbit_Forms_BaseForm_Unbound";
        public const string ParentControlIsNotAssigned = "Vogbit_Forms_BaseForm_ParentControlIsNotAssigned";
        public const string ParentControlIsNotForm = "Vogbit_Forms_BaseForm_ParentControlIsNotForm";
        public const string ParentControlIsNotMDIContainer = "Vogbit_Forms_BaseForm_ParentControlIsNotMDIContainer";
        public const string NoExceptionInstanceAvailableToShow = "Vogbit_Forms_ErrorDialog_NoExceptionInstanceAvailableToShow";
        public const string ApplicationError = "Vogbit_Forms_ErrorDialog_ApplicationError";
        public const string MessageText = "Vogbit_Forms_ErrorDialog_Message";
        public const string SenderText = "Vogbit_Forms_ErrorDialog_Sender";
        public const string ExceptionText = "Vogbit_Forms_ErrorDialog_Exception";
        public const string AtSourceText = "Vogbit_Forms_ErrorDialog_AtSource";
        public const string InnerExceptionText = "Vogbit_Forms_ErrorDialog_InnerException";
        public const string CallStackText = "Vogbit_Forms_ErrorDialog_CallStack";
        public const string ScriptRunTimeException = "Vogbit_Forms_ScriptEventErrorDialog_ScriptRunTimeException";
        public const string EditInPlace = "Vogbit_Forms_LangId_EditInPlace";
        public const string BuildinImageViewer = "Vogbit_Forms_ImageViewer_BuildinImageViewer";
        public const string ShowViewerInGrid = "Vogbit_Forms_GridForm_ShowViewerInGrid";
        public const string SwitchTo = "Vogbit_Forms_DataViewForm_SwitchTo";
        public const string GridView = "Vogbit_Forms_DataViewForm_GridView";
        public const string TreeView = "Vogbit_Forms_DataViewForm_TreeView";
        public const string CardView = "Vogbit_Forms_DataViewForm_CardView";
        public const string CantUpgradeInteropsRequiredRestartApplication = "Vogbit_Forms_Interop_CantUpgradeInteropsRequiredRestartApplication";
        public const string CouldNotFindVersionKeyIn = "Vogbit_Forms_Interop_CouldNotFindVersionKeyIn";
        public const string AccessDenied = "Vogbit_Forms_PlugInStatusSection_AccessDenied";
        public const string UseInCategories = "Vogbit_Forms_LangId_UseInCategories";
        public const string ShowGridLines = "Vogbit_Forms_ShowGridLines";
        public const string ShowIndicator = "Vogbit_Forms_ShowIndicator";
        public const string ShowColumns = "Vogbit_Forms_ShowColumns";
        public const string EnvironmentGroup = "Vogbit_Forms_Environment";
        public const string ShowFindPanel = "Vogbit_Forms_ShowFindPanel";
        public const string Max = "Vogbit_Forms_About_Max";
        public const string Telegram = "Vogbit_Forms_About_Telegram";
        public const string Youtube = "Vogbit_Forms_About_Youtube";
        public const string Rutube = "Vogbit_Forms_About_Rutube";
        public const string ExecuteMethod = "Vogbit_Forms_DragEngine_ExecuteMethod";
        public const string MethodDone = "Vogbit_Forms_DragEngine_MethodDone";
        public const string PasteAs = "Vogbit_Forms_DataForm_PasteAs";
        public const string CloseAllButThis = "Vogbit_Forms_MainForm_CloseAllButThis";
        public const string Shortcuts = "Vogbit_Forms_XtraFormHotKeysSettings_Shortcuts";
        public const string ShortcutProperties = "Vogbit_Forms_XtraFormCustomizeEditForm_ShortcutProperties";
        public const string ToolTip = "Vogbit_Forms_XtraFormCustomizeDataForm_ToolTip";
        public const string ResetShortcuts = "Vogbit_Forms_XtraFormCustomizeDataForm_ResetShortcuts";
        public const string ResetAllShortcutsToDefaults = "Vogbit_Forms_XtraFormCustomizeDataForm_ResetAllShortcutsToDefaults";
        public const string ThereIsNoHierarchyForThisObject = "Vogbit_Forms_DataForm_ThereIsNoHierarchyForThisObject";
        public const string ThisShortcutAlreadyUsedByAnotherCommand = "Vogbit_Forms_XtraFormCustomizeDataForm_ThisShortcutAlreadyUsedByAnotherCommand";
        public const string AppropriateContainerFormNotFoundQueryCannotBeAttachedToThisForm = "Vogbit_Forms_DataForm_AppropriateContainerFormNotFoundQueryCannotBeAttachedToThisForm";
        public const string QueryHasNoParametersAndCannotBeAttached = "Vogbit_Forms_DataForm_QueryHasNoParametersAndCannotBeAttached";
        public const string AttachQuery = "Vogbit_Forms_DataForm_AttachQuery";
        public const string AttachedForms = "Vogbit_Forms_PlugInForm_AttachedForms";
        public const string AttachAQueryAsADetailForm = "Vogbit_Forms_DataForm_AttachAQueryAsADetailForm";
        public const string ManageAttachedForms = "Vogbit_Forms_LangId_ManageAttachedForms";
        public const string QueriesFormNotFoundInFormRepository = "Vogbit_Forms_DataForm_QueriesFormNotFoundInFormRepository";
        public const string AttachedPluginFormFormNotFoundInFormRepository = "Vogbit_Forms_PlugInForm_AttachedPluginFormFormNotFoundInFormRepository";
        public const string ShowToolbarOnForm = "Vogbit_Forms_ClientSettings_ShowToolbar";
        public const string AllFormsLayoutSettingsWillBeLostContinue = "Vogbit_Forms_ClientOptionsForm_AllFormsLayoutSettingsWillBeLostContinue";
        public const string Warning = "Vogbit_Forms_ClientOptionsForm_Warning";
        public const string ConnectToDatabaseServer = "Vogbit_Forms_MainForm_ConnectToDatabaseServer";
        public const string DisconnectFromDatabaseServer = "Vogbit_Forms_MainForm_DisconnectFromDatabaseServer";
        public const string ClearSelection = "Vogbit_Forms_MainForm_ClearSelection";
        public const string OpenHelp = "Vogbit_Forms_MainForm_OpenHelp";
        public const string ChooseFileConnectMenuItemToConnectToVogbitDatabase = "Vogbit_Forms_MainForm_ChooseFileConnectMenuItemToConnectToVogbitDatabase";
        public const string MainMenu = "Vogbit_Forms_MainForm_MainMenu";
        public const string FileMenu = "Vogbit_Forms_MainForm_FileMenu";
        public const string Connect = "Vogbit_Forms_MainForm_Connect";
        public const string Disconnect = "Vogbit_Forms_MainForm_Disconnect";
        public const string Exit = "Vogbit_Forms_MainForm_Exit";
        public const string EditMenu = "Vogbit_Forms_MainForm_EditMenu";
        public const string Cut = "Vogbit_Forms_MainForm_Cut";
        public const string Copy = "Vogbit_Forms_MainForm_Copy";
        public const string Paste = "Vogbit_Forms_MainForm_Paste";
        public const string Delete = "Vogbit_Forms_MainForm_Delete";
        public const string SelectAllCaption = "Vogbit_Forms_MainForm_SelectAllCaption";
        public const string ToolsMenu = "Vogbit_Forms_MainForm_ToolsMenu";
        public const string Settings = "Vogbit_Forms_MainForm_Settings";
        public const string WindowMenu = "Vogbit_Forms_MainForm_WindowMenu";
        public const string Floating = "Vogbit_Forms_MainForm_Floating";
        public const string Dockable = "Vogbit_Forms_MainForm_Dockable";
        public const string TabbedDocument = "Vogbit_Forms_MainForm_TabbedDocument";
        public const string HelpMenu = "Vogbit_Forms_MainForm_HelpMenu";
        public const string About = "Vogbit_Forms_MainForm_About";
        public const string DuplicateWindow = "Vogbit_Forms_MainForm_DuplicateWindow";
        public const string CloseWindow = "Vogbit_Forms_MainForm_CloseWindow";
        public const string CloseAll = "Vogbit_Forms_MainForm_CloseAll";
        public const string Theme = "Vogbit_Forms_ClientSettings_Theme";
        public const string WindowLayout = "Vogbit_Forms_ClientSettings_WindowLayout";
        public const string SaveLayout = "Vogbit_Forms_ClientSettings_SaveLayout";
        public const string WeltenorSettingsFileVersion = "Vogbit_Forms_MainForm_WeltenorSettingsFileVersion";
        public const string Client = "Vogbit_Forms_ClientSettings_Client";
        public const string Application = "Vogbit_Forms_ApplicationSettings_Application";
        public const string OpeningForm = "Vogbit_Forms_PlugInAdapter_OpeningForm";
        public const string MicrosoftNETFrameworkVersion = "Vogbit_Forms_AboutDlg_MicrosoftNETFrameworkVersion";
        public const string ProcessorCount = "Vogbit_Forms_AboutDlg_ProcessorCount";
        public const string PhysicalMemoryUsage = "Vogbit_Forms_AboutDlg_PhysicalMemoryUsage";
        public const string OfPhysicalMemorySize = "Vogbit_Forms_AboutDlg_OfPhysicalMemorySize";
        public const string MonitorCount = "Vogbit_Forms_AboutDlg_MonitorCount";
        public const string PrimaryMonitorResolution = "Vogbit_Forms_AboutDlg_PrimaryMonitorResolution";
        public const string DpiScaleFactor = "Vogbit_Forms_AboutDlg_DpiScaleFactor";
        public const string CurrentUser = "Vogbit_Forms_AboutDlg_CurrentUser";
        public const string DevExpressVersion = "Vogbit_Forms_AboutDlg_DevExpressVersion";
        public const string HelpFileNotFound = "Vogbit_Forms_MainForm_HelpFileNotFound";
        public const string BadCommandLineSwitch = "Vogbit_Forms_StartupParameters_BadCommandLineSwitch";
        public const string BadCommandLineParameter = "Vogbit_Forms_StartupParameters_BadCommandLineParameter";
        public const string AssemblyIsNotPlugIn = "Vogbit_Forms_PlugInAdapter_AssemblyIsNotPlugIn";
        public const string ThereAreNoRightConstructorFor = "Vogbit_Forms_PlugInFormList_ThereAreNoRightConstructorFor";
        public const string Product = "Vogbit_Forms_AboutDialog_Product";
        public const string AboutDlg = "Vogbit_Forms_AboutDialog_About";
        public const string VersionBuild = "Vogbit_Forms_AboutDialog_VersionBuild";
        public const string highContrast = "Vogbit_Forms_AboutDialog_highContrast";
        public const string TheFilterIsInvalidAndThusCannotBeSavedPleaseCorrectTheFilterAndTryToSaveItAgain = "Vogbit_Forms_FilterBuilder_TheFilterIsInvalidAndThusCannotBeSavedPleaseCorrectTheFilterAndTryToSaveItAgain";
        public const string CategoriesCaption = "Vogbit_Forms_ObjectPlugInForm_Categories";
        public const string More = "Vogbit_Forms_FoldersDataViewForm_More";
        public const string StateFiles = "Zenvidex_Vogbit_Forms_MainForm_StateFilesxmlAllFiles";
        public const string SqlServerEdition = "Vogbit_Forms_AboutDlg_SqlServerEdition";
        public const string JoinTypes = "Vogbit_Forms_JoinTypesGridForm_JoinTypes";
        public const string DatabaseVersionNotValid = "Vogbit_Forms_DatabaseVersionNotValid";
        public const string DoYouWishToUpgradeYourVersion = "Vogbit_Forms_DoYouWishToUpgradeYourVersion";
        public const string DoYouWishToUpdateProgramFiles = "Vogbit_Forms_DoYouWishToUpdateProgramFiles";
        public const string MaximumAllowedClientConnectionsExceeded = "Vogbit_Forms_MaximumAllowedClientConnectionsExceeded";
        public const string LicenseValidationFailed = "Vogbit_Forms_LicenseValidationFailed";
        public const string LaunchTheRegistrationWizard = "Vogbit_Forms_FormsStrings_LaunchTheRegistrationWizard";
        public const string XmlFiles = "Vogbit_Forms_XmlFiles";
        public const string AllFiles = "Vogbit_Forms_AllFiles";
        public const string Initializing = "Vogbit_Forms_Initializing";
        public const string Initialized = "Vogbit_Forms_Initialized";
        public const string Connecting = "Vogbit_Forms_Connecting";
        public const string Connected = "Vogbit_Forms_Connected";
        public const string RestoringSettings = "Vogbit_Forms_RestoringSettings";
        public const string SettingsRestored = "Vogbit_Forms_SettingsRestored";
        public const string NoDataAvailableMessage = "Vogbit_Forms_NoDataAvailableMessage";
        public const string AddObjectToFolder = "Vogbit_Forms_AddObjectToFolder";
        public const string FindObjectInTheCatalog = "Vogbit_Forms_FindObjectInTheCatalog";
        public const string ThisObjectAlreadyExistsInThisFolder = "Vogbit_Forms_ObjectAlreadyExistsInThisFolder";
        public const string DeleteRowFromThisFolder = "Vogbit_Forms_DeleteRowFromThisFolder";
        public const string DeleteSelectedRowsFromThisFolder = "Vogbit_Forms_DeleteSelectedRowsFromThisFolder";
        public const string Continue = "Vogbit_Forms_Continue";
        public const string AttributeObjectTypeNotSet = "Vogbit_Forms_ObjectPlugInForm_AttributeObjectTypeNotSet";
        public const string CannotApplyFilterToDataSource = "Vogbit_Forms_DataForm_CannotApplyFilterToDataSource";
        public const string LicenseType = "Vogbit_Forms_AboutDialog_LicenseType";
        public const string NumberOfLicenses = "Vogbit_Forms_AboutDialog_NumberOfLicenses";
        public const string ExpirationDate = "Vogbit_Forms_AboutDialog_ExpirationDate";
        public const string NoLicenseInformationAvailable = "Vogbit_Forms_AboutDialog_NoLicenseInformationAvailable";
        public const string LicenseNeverExpires = "Vogbit_Forms_AboutDialog_License_NeverExpires";
        public const string PositionOutOfRange = "Vogbit_Forms_BaseDataColumns_PositionOutOfRange";
        public const string NewCopy = "Vogbit_Forms_EditDialog_NewCopy";
        public const string FolderRootNotSet = "Vogbit_Forms_FoldersDataViewForm_FolderRootNotSet";
        public const string GridViewCtrlIsNotInternalGridViewOrInternalAdvBandedGridView = "Vogbit_Forms_DataGridColumn_GridViewCtrlIsNotInternalGridViewOrInternalAdvBandedGridView";
        public const string AskFilterWillBeAutomaticallyCorrected = "Vogbit_Forms_FilterEditForm_TheFilterContainsFieldsThatAreMissingInTheFilteredGridTheFilterWillBeAutomaticallyCorrectedPressOKToProceedWithAutocorrectionPressCancelToCancelChangesToTheFilter";
        public const string SearchFor = "Vogbit_Forms_SearchFor";
        public const string Folders = "Vogbit_Forms_LangId_Folders";
        public const string QueryResults = "Vogbit_Forms_QueryDataForm_QueryResults";
        public const string QueryResults1 = "Vogbit_Forms_QueryDataForm_QueryResults1";
        public const string MasterFieldEmpty = "Vogbit_Forms_MasterFieldEmpty";
        public const string DetailFieldEmpty = "Vogbit_Forms_DetailFieldEmpty";
        public const string SearchResults = "Vogbit_Forms_SearchResults";
        public const string Name = "Vogbit_Forms_LangId_Name";
        public const string TableParameters = "Vogbit_Main_ObjectParametersPivotGridForm_TableParameters";
        public const string PlugInIdIsNotDefined = "Vogbit_Forms_PlugInIDIsNotDefined";
        public const string ItemAlreadyExists = "Vogbit_Forms_ItemAlreadyExists";
        public const string ItemNotExists = "Vogbit_Forms_ItemNotExists";
        public const string UnbindForm = "Vogbit_Forms_UnbindForm";
        public const string ShowObjectHierarchy = "Vogbit_Forms_ShowObjectHierarchy";
        public const string Tree = "Vogbit_Forms_Tree";
        public const string Expand = "Vogbit_Forms_Expand";
        public const string Collapse = "Vogbit_Forms_Collpase";
        public const string ThisStateIsNotAllowed = "Vogbit_Forms_ThisStateNotAllowed";
        public const string IndexOutOfRange = "Vogbit_Forms_IndexOutOfRange";
        public const string ItemCanNotBeParentOfItsOwnRecursively = "Vogbit_Forms_ItemCanNotBeParentOfItsOwnRecursively";
        public const string UnknownFormType = "Vogbit_Forms_UnknownFormType";
        public const string SendReport = "Vogbit_Forms_ErrorDialog_SendReport";
        public const string Export = "Vogbit_Forms_DataViewForm_Export";
        public const string ToHTML = "Vogbit_Forms_DataViewForm_ToHTML";
        public const string ToXML = "Vogbit_Forms_DataViewForm_ToXML";
        public const string ToTXT = "Vogbit_Forms_DataViewForm_ToTXT";
        public const string ToExcel = "Vogbit_Forms_DataViewForm_ToExcel";
        public const string TextDocument = "Vogbit_Forms_DataViewForm_TextDocument";
        public const string TextFileLilter = "Vogbit_Forms_DataViewForm_TextFiles";
        public const string ExportTo = "Vogbit_Forms_DataViewForm_ExportTo";
        public const string Open = "Vogbit_Forms_DataViewForm_Open";
        public const string DoYouWantToOpenThisFile = "Vogbit_Forms_DataViewForm_DoYouWantToOpenThisFile";
        public const string ExportTo_ = "Vogbit_Forms_DataViewForm_ExportToWithDots";
        public const string CantFindApplicationSuitableForTheFileWithExportedData = "Vogbit_Forms_DataViewForm_CannotFindAnApplicationOnYourSystemSuitableForOpenningTheFileWithExportedData";
        public const string File = "Vogbit_Forms_DataViewForm_File";
        public const string MicrosoftExcelDocument = "Vogbit_Forms_DataViewForm_MicrosoftExcelDocument";
        public const string ExcelFileFilter = "Vogbit_Forms_DataViewForm_MicrosoftExcel";
        public const string XMLDocument = "Vogbit_Forms_DataViewForm_XMLDocument";
        public const string XMLDocumentsFileFilter = "Vogbit_Forms_DataViewForm_XMLDocuments";
        public const string HTMLDocument = "Vogbit_Forms_DataViewForm_HTMLDocument";
        public const string HTMLDocumentFileFilter = "Vogbit_Forms_LangId_HTMLDocuments";
        public const string UnableCastMasterDataFormToIPlugInDataViewForm = "Vogbit_Forms_DataForm_CannotShowMappingsForm_UnableToCastMasterDataFormToIPlugInDataViewForm";
        public const string QueryParameterMappings = "Vogbit_Forms_DataForm_QueryParameterMappings";
        public const string PropertyTypeNotSupported = "Vogbit_Forms_QueryMappingObjects_PropertyTypeNotSupported";
        public const string SingleItemFormForThisObjectWasNotSet = "Vogbit_Forms_ObjectItemSingleForm_SingleItemFormForThisObjectWasNotSet";
        public const string SearchByBarCode = "Vogbit_Forms_LangId_SearchByBarCode";
        public const string Object = "Vogbit_Main_MessageAttachmentsForm_Object";
        public const string ObjectWithThisBarCodeWasNotFound = "Vogbit_Forms_SearchBarCodeForm_ObjectWithThisBarCodeWasNotFound";
        public const string ThisFormDoesNotExist = "Vogbit_Forms_PlugInForm_ThisFormDoesNotExist";
        public const string MakeTabbed = "Vogbit_Forms_DataForm_MakeTabbed";
        public const string MakeWindowFloat = "Vogbit_Forms_MainForm_MakeFloat";
        public const string MakeWindowTop = "Vogbit_Forms_DataForm_MakeWindowTop";
        public const string NodeOperations = "Vogbit_Forms_DataViewForm_NodeOperations";
        public const string ExpandCurrentNode = "Vogbit_Forms_DataViewForm_ExpandCurrentNode";
        public const string ExpandCurrentNodeAndAllSubNodes = "Vogbit_Forms_DataViewForm_ExpandCurrentNodeAndAllSubfolders";
        public const string ExpandAllNodes = "Vogbit_Forms_ToolBarConst_ExpandAllNodes";
        public const string CollapseCurrentNode = "Vogbit_Forms_DataViewForm_CollapseCurrentNode";
        public const string CollapseCurrentNodeAndAllSubNodes = "Vogbit_Forms_DataViewForm_CollapseCurrentNodeAndAllSubfolders";
        public const string CollapseAllNodes = "Vogbit_Forms_DataViewForm_CollapseAllNodesAndSubnodes";
        public const string Common = "Vogbit_Forms_MainForm_Common";
        public const string Workspace = "Vogbit_Main_Plugin_Workspace";
        public const string BandedGridView = "Vogbit_Forms_DataViewForm_BandedGridView";
        public const string TheCurrentDataControlStyleIsNotWithinTheSetOfAllowedStyles = "Vogbit_Forms_DataViewForm_TheCurrentDataControlStyleIsNotWithinTheSetOfAllowedStyles";
        public const string NoAllowedDataControlStyleWasSpecified = "Vogbit_Main_TestReportParamsForm_NoAllowedDataControlStyleWasSpecified";
        public const string PivotGridView = "Vogbit_Forms_FormsStrings_PivotGridView";
        public const string ShowRowTotals = "Vogbit_Forms_PivotGridControlSettings_ShowRowTotals";
        public const string ShowRowGrandTotals = "Vogbit_Forms_PivotGridControlSettings_ShowRowGrandTotals";
        public const string ShowColumnTotals = "Vogbit_Forms_PivotGridControlSettings_ShowColumnTotals";
        public const string ShowColumnGrandTotals = "Vogbit_Forms_PivotGridControlSettings_ShowColumnGrandTotals";
        public const string HideAllColumns = "Vogbit_Forms_CustomPivotGridControl_HideAllColumns";
        public const string HideColumn = "Vogbit_Forms_LangId_HideColumn";
        public const string ShowAllColumns = "Vogbit_Forms_CustomGridViewControl_ShowAllColumns";
        public const string ClearSorting = "Vogbit_Forms_CustomTreeListControl_ClearSorting";
        public const string ADetailFormWithThisUidAlreadyExists = "Vogbit_Forms_SubFormDefs_ADetailFormWithThisUidAlreadyExists";
        public const string Edit = "Vogbit_Forms_LangId_Edit";
        public const string ClipBoard = "Vogbit_Forms_MainForm_ClipBoard";
        public const string Trial = "Vogbit_Forms_UpdateLicenseForm_Trial";
        public const string LocalLicense = "Vogbit_Forms_AboutDialog_LocalLicense";
        public const string CloudLicense = "Vogbit_Forms_AboutDialog_CloudLicense";
        public const string ProLicense = "Vogbit_Forms_AboutDialog_ProLicense";
        public const string OrdinaryLicense = "Vogbit_Forms_UpdateLicenseForm_OrdinaryLicense";
        public const string PropertyMustHaveAValue = "Vogbit_Forms_BaseEditForm_PropertyMustHaveAValue";
        public const string FolderCommands = "Vogbit_Forms_ObjectPlugInForm_FolderCommands";
        public const string YourConnectionToDatabaseServerIsLost = "Vogbit_Forms_MainForm_YourConnectionToDatabaseServerIsLostDoYouWantTryToReconnectToTheDatabaseServer";
        public const string FinalGuideLines = "Vogbit_Forms_Licensing_FinalGuideLines";
        public const string CategoryProperties = "Vogbit_Forms_CategoryEditForm_CategoryProperties";
        public const string AskForCloseToStartActivationConsole = "Zenvidex_Vogbit_Forms_AboutDialog_AskForCloseToStartActivationConsole";
        public const string RestartVogbitClientWithAdmin = "Zenvidex_Vogbit_Forms_RestartVogbitClientWithAdmin";
        public const string DoYouWantToStartLocalSqlServer = "Zenvidex_Vogbit_Forms_DoYouWantToStartLocalSqlServer";
        public const string OpenEditDialogLocked = "Vogbit_Forms_ClientSettings_OpenEditDialogLocked";
        public const string SerialNumberLabel = "Vogbit_Forms_AboutDialog_SerialNumberLabel";
        public const string OperationSystemAndMachineBitwise = "Vogbit_Forms_AboutDialog_OperationSystemAndMachineBitwise";
        public const string Found32BitMachine = "Vogbit_Forms_AboutDialog_Found32BitMachine";
        public const string Found32BitOperationSystem = "Vogbit_Forms_AboutDialog_Found32BitOperationSystem";
        public const string FoundSqlServer2008 = "Vogbit_Forms_AboutDialog_FoundSqlServer2008";
        public const string CompatibilityWarning = "Vogbit_Forms_AboutDialog_CompatibilityWarning";
        public const string PlugInsErrors = "Vogbit_Forms_PlugInsErrors";
        public const string LicenseExpiresShort = "Vogbit_Forms_LicenseExpiresShort";
        public const string LicenseExpiresFullDescription = "Vogbit_Forms_LicenseExpiresFullDescription";
        public const string DatabaseSizeInfo = "Vogbit_Forms_DatabaseSizeInfo";
        public const string FullSize = "Vogbit_Forms_FullSize";
        public const string DataSize = "Vogbit_Forms_DataSize";
        public const string LogSize = "Vogbit_Forms_LogSize";
        public const string FreeSpaceSize = "Vogbit_Forms_FreeSpaceSize";
        public const string SpaceUsageOf10Gb = "Vogbit_Forms_SpaceUsageOf10Gb";
        public const string SqlExpressLimitWarning = "Vogbit_Forms_SqlExpressLimitWarning";
        public const string DatabaseSizeCriticalWarning = "Vogbit_Forms_DatabaseSizeCriticalWarning";
        public const string DatabaseSizeWarning = "Vogbit_Forms_DatabaseSizeWarning";
        public const string UpgradeToSqlExpress2025 = "Vogbit_Forms_UpgradeToSqlExpress2025";
        public const string CpuArchitecture = "Vogbit_Forms_CpuArchitecture";
        public const string PrismEmulation = "Vogbit_Forms_PrismEmulation";
        public const string RuntimeTranslation = "Vogbit_Forms_RuntimeTranslation";
        public const string AppAdministrator = "Vogbit_Forms_AppAdministrator";
        public const string DatabaseAdministrator = "Vogbit_Forms_DatabaseAdministrator";
        public const string LoadingRibbonConfiguration = "Vogbit_Forms_LoadingRibbonConfiguration";
        public const string LoadingPlugInExtensions = "Vogbit_Forms_LoadingPlugInExtensions";
        public const string Support = "Vogbit_Forms_Support";
        public const string Forum = "Vogbit_Forms_Forum";
    }
}
