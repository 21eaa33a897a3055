namespace Zenvidex.Fenvolin.Data.Lang {
    internal partial class DataStrings {
        
        internal static string Vogbit_MainCommands_Command {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216118), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainCommands_Commands {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216176), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainCommands_CustomObjectIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216236), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainCommands_CustomObjectTypeName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216324), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainCommands_MainPageGroupIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216408), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainCommands_ShowFormAsDialog {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216498), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainPageGroups_Group {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216574), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainPageGroups_MainPageIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216632), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainPageGroups_PageGroupName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216716), resourceCulture);
            }
        }
        
        internal static string Vogbit_MainPages_Page {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216790), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_BasePlannedMaterialResourceCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216836), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_BasePlannedMaterialResourcesCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(216958), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_Comment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217082), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_Complete {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217150), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_DependentFinishedMaterialResourceCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217220), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_DependentFinishedMaterialResourcesCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217354), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_FinishedMaterialResourceCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217490), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_FinishedMaterialResourceIdentified {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217606), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_FinishedMaterialResourcesCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217728), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_MaterialResourceIdentifiedDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217846), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_MaterialResources {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(217974), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_NomenclatureBatchIdentifiet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218062), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_NomenclatureSerialNumberComment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218170), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_Number {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218286), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_Planned {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218352), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_Quantity {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218420), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResources_SerialNumberIdentifier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218490), resourceCulture);
            }
        }
        
        internal static string Vogbit_MaterialResourcesGridForm_TaskStartDate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218588), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_ConvertingsCoefficient {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218684), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_ConvertingsCoefficientDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218782), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_MeasureConverting {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218902), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_MeasureConvertings {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(218990), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_NomenclatureID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219080), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_NomenclatureIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219162), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_SourceMeasureID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219266), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_SourceMeasureIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219350), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_SourceMeasureNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219456), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_SourceMeasureNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219566), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_SourceName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219684), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_SourceNotation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219758), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_TargetMeasureID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219840), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_TargetMeasureIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(219924), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_TargetMeasureNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220030), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_TargetMeasureNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220140), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_TargetName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220258), resourceCulture);
            }
        }
        
        internal static string Vogbit_MeasureConverting_TargetNotation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220332), resourceCulture);
            }
        }
        
        internal static string Vogbit_Measures_Measure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220414), resourceCulture);
            }
        }
        
        internal static string Vogbit_Measures_Measures {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220464), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Attachment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220516), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Attachments {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220572), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_DateCreated {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220630), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_DeletedItems {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220688), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Drafts {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220748), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Folder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220796), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_FolderID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220844), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Folders {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220896), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_FolderType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(220946), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_From {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221002), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_HiddenCopy {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221046), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_HighPriority {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221102), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Inbox {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221162), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_IsRead {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221208), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_LowerPriority {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221256), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Message {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221318), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_MessageBody {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221368), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_MessageID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221426), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_MessageId_Description {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221480), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Messages {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221558), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_NormalPriority {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221610), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Priority {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221674), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Recipient {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221726), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_RecipientName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221780), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Recipients {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221842), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_SenderID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221898), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_SentItems {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(221950), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_SentReceived {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(222004), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_SourceMessageID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(222064), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_Subject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(222130), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_To {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(222180), resourceCulture);
            }
        }
        
        internal static string Vogbit_Messages_UsersFolders {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(EncodedStrings.StringDecoder.Decode(222220), resourceCulture);
            }
        }
    }
}
