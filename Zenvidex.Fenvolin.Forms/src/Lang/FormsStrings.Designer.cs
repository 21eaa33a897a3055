namespace Zenvidex.Fenvolin.Forms.Lang {
    internal partial class FormsStrings {

        internal static string Fenvolin_Forms_BaseWizardForm_Back {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(79686), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BaseWizardForm_Finish {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(79754), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BaseWizardForm_Next {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(79826), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_Coffee {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(79894), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_CoffeeTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(79968), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_GlassOceans {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80052), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_GlassOceansTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80136), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_LiquidSky {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80230), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_LiquidSkyTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80310), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_LondonLiquidSky {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80400), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_LondonLiquidSkyTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80492), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_McSkin {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80594), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_McSkinTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80668), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_Stardust {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80752), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_StardustTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80830), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_Valentine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80918), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_ValentineTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(80998), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_VisualStudio2013Blue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81088), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_VisualStudio2013BlueDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81190), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_VisualStudio2013Dark {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81314), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_VisualStudio2013DarkDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81416), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_VisualStudio2013Light {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81540), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_VisualStudio2013LightDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81644), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_Xmas2008Blue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81770), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_BonusSkinThemes_Xmas2008BlueTheme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81856), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Categories {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(56884), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_CategoryEditForm_CategoryProperties {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(81952), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientOptionsForm_AllFormsLayoutSettingsWillBeLostContinue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(16736), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientOptionsForm_AskForChangingDpiScalingAndRestart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(16882), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientOptionsForm_SwitchOffDpiScaling {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(16316), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientOptionsForm_SwitchOnDpiScaling {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(16420), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientOptionsForm_Warning {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82052), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_Client {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18862), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_ExitWithoutConfirmation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18656), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_OpenEditDialogLocked {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18762), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_SaveLayout {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18454), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_ShowToolbar {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18534), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_Theme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18264), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ClientSettings_WindowLayout {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(18370), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Collpase {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(66986), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_AggregateFunctionIsNotSupported {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82132), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_BinaryOperatorTypeIsNotSupported {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82262), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_ConditionConversionErrorAnExpressionWasExpected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82394), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_CouldNotConvertDevExpressFilterToBizObjectFilterInvalidStackState {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82556), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_CouldNotConvertDevExpressFilterToBizObjectListFilter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82754), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_FunctionsAreNotSupportedInFilter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(82926), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_GroupOperatorTypeIsNotSupported {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83058), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_OperandValueTypeIsNotSupported {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83188), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_ParameterCannotBeConverted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83316), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_UnaryOperatorTypeIsNotSupported {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83436), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_ConditionConverter_UnaryPlusIsNotAllowedForNonnumericTypesTheTypeOfTheArgumentIs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83566), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(34458), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connecting {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(34408), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connections_AvailableConnections {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83756), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connections_Connection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83850), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connections_Connections {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(83924), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connections_LookingForDatabases {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(394), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connections_LookingForSQLServers {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(300), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Connections_UnknownResource {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(84000), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_Continue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(72364), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_CpuArchitecture {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(73652), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_CustomGridViewControl_ShowAllColumns {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(3660), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_CustomPivotGridControl_HideAllColumns {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(3556), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_CustomTreeListControl_ClearSorting {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(5248), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DatabaseAdministrator {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(74586), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DatabaseSizeCriticalWarning {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(26114), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DatabaseSizeInfo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(25640), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DatabaseSizeWarning {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(26198), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DatabaseVersionNotValid {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(28050), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataControlEvents_DataControlHasNotBeenInitialized {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(3090), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataForm_AnErrorOccuredWhileLoadingAStoredFilterForThisForm {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(38990), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataForm_ApplyCaption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(62080), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataForm_AppropriateContainerFormNotFoundQueryCannotBeAttachedToThisForm {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(84084), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataForm_AreYouSureYouWishToDeleteSelectedRows {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(60544), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataForm_AreYouSureYouWishToDeleteThisRow {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(60432), resourceCulture);
            }
        }

        internal static string Fenvolin_Forms_DataForm_AttachAQueryAsADetailForm {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
            get {
                return ResourceManager.GetString(StringProtection.StringStore.Get(84258), resourceCulture);
            }
        }
    }
}
