namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        internal static string Vogbit_ObjectNamingRuleFieldProperty_controlNotationAssigned {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectNamingRuleFieldProperty_controlNotationAssigned", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectNamingRuleFieldProperty_controlNotationAssigned_controlNotationUnique {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectNamingRuleFieldProperty_controlNotationAssigned_controlNotationUnique", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectNamingRuleFieldProperty_controlNotationOrNameAssigned_controlNotationUnique {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectNamingRuleFieldProperty_controlNotationOrNameAssigned_controlNotationUnique" +
                        "", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectNamingRuleFieldProperty_controlNotationOrNameAssigned_doNotControlUnique {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectNamingRuleFieldProperty_controlNotationOrNameAssigned_doNotControlUnique", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectNamingRuleFieldProperty_doNotControlAnyValues {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectNamingRuleFieldProperty_doNotControlAnyValues", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_Empty {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_Empty", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_IdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_IdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_LevelDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_LevelDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_MaximumParameterValue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_MaximumParameterValue", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_MaximumValue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_MaximumValue", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_MinimumParameterValue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_MinimumParameterValue", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ObjectIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ObjectIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_Parameter {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_Parameter", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterIdentifier", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterNotationDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_Parameters {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_Parameters", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParametersValueListIsEmpty {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParametersValueListIsEmpty", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterTypeDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterTypeDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterTypeNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParameterValueDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParameterValueDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParamType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParamType", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_ParentIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_ParentIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_SortOrderDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_SortOrderDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_TypeName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_TypeName", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_UniqueIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_UniqueIdentifier", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_UniqueIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_UniqueIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectParameters_Value {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectParameters_Value", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Allowed {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Allowed", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Default {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Default", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Denied {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Denied", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_GrantorID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_GrantorID", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_GrantorIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_GrantorIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_GrantorName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_GrantorName", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_GrantorNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_GrantorNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_GrantorNotation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_GrantorNotation", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ImageIndexDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ImageIndexDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectName", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectPermission {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectPermission", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectType", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectTypeIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ObjectTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ObjectTypeNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Permission {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Permission", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_PermissionName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_PermissionName", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_PermissionNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_PermissionNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_PrincipalIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_PrincipalIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_PrincipalName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_PrincipalName", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_PrincipalNameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_PrincipalNameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Priority {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Priority", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_PriorityDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_PriorityDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Reason {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Reason", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_ReasonDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_ReasonDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectPermissions_Summary {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectPermissions_Summary", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTableParameters_IdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTableParameters_IdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTableParameters_ObjectParametersForMaxLevelNotSet {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTableParameters_ObjectParametersForMaxLevelNotSet", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTableParameters_ParameterNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTableParameters_ParameterNotationDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTableParameters_ThisObjectListOfParametersIsEmpty {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTableParameters_ThisObjectListOfParametersIsEmpty", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTableParameters_Value {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTableParameters_Value", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTableParameters_ValueDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTableParameters_ValueDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTasks_ObjectTaskItem {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTasks_ObjectTaskItem", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTasks_ObjectTaskOwnerIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTasks_ObjectTaskOwnerIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTasks_ObjectTasks {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTasks_ObjectTasks", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTasks_ObjectWorkIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTasks_ObjectWorkIdentifier", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTasks_OwnerIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTasks_OwnerIdentifier", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTasks_WorkIdentifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTasks_WorkIdentifier", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectType", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_Categories {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_Categories", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_Category {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_Category", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_CategoryDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_CategoryDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_FolderLevelDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_FolderLevelDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_NameDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_NameDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_ObjectTypeID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_ObjectTypeID", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_ObjectTypeIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_ObjectTypeIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Vogbit_ObjectTypeCategories_ParentIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Vogbit_ObjectTypeCategories_ParentIdentifierDescription", resourceCulture);
            }
        }
    }
}
