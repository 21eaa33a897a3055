namespace Zenvidex.Fenvolin.Data.Lang
{
	/// <summary>
	///   Класс ресурса со строковыми данными.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal partial class DataStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal DataStrings() {
		}
		/// <summary>
		///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvidex.Vogbit.Data.Lang.DataStrings", typeof(DataStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Перезаписывает свойство CurrentUICulture текущего потока для всех
		///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return resourceCulture;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				resourceCulture = value;
			}
		}
		
		internal static string Zenvidex_Vogbit_Data_SqlQuery_NotSpecified {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Zenvidex_Vogbit_Data_SqlQuery_NotSpecified", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccDocsForLinkedCollection_LinkedAccountingDocument {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccDocsForLinkedCollection_LinkedAccountingDocument", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccDocsForLinkedCollection_LinkedAccountingDocuments {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccDocsForLinkedCollection_LinkedAccountingDocuments", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_Accept {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_Accept", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_AccountingDocument {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_AccountingDocument", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_AccountingDocumentCommentDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_AccountingDocumentCommentDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_AccountingDocumentDateDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_AccountingDocumentDateDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_AccountingDocumentIsAcceptDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_AccountingDocumentIsAcceptDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_AccountingDocumentNumberDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_AccountingDocumentNumberDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_AccountingDocuments {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_AccountingDocuments", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerIdentifier {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerIdentifier", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerIdentifierDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerIdentifierDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerName {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerName", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerNameDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerNameDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerNotation {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerNotation", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerNotationDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerNotationDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerType", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_ConsumerTypeDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_ConsumerTypeDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierDocumentSumDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierDocumentSumDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierIdentifier {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierIdentifier", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierIdentifierDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierIdentifierDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierName {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierName", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierNameDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierNameDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierNotation {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierNotation", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierNotationDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierNotationDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierSum {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierSum", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierType", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingDocuments_SupplierTypeDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingDocuments_SupplierTypeDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_AccountingDocumentIdentifier {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_AccountingDocumentIdentifier", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_AccountingDocumentIdentifierDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_AccountingDocumentIdentifierDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_ConsumerAccountingSpecification {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_ConsumerAccountingSpecification", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_ConsumerAccountingSpecifications {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_ConsumerAccountingSpecifications", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_ConsumerRegistrationCardIdentifierDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_ConsumerRegistrationCardIdentifierDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_CounteragentType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_CounteragentType", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_IdentifierDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_IdentifierDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_NomenclatureIdentifierDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_NomenclatureIdentifierDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_NomenclatureName {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_NomenclatureName", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_NomenclatureNameDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_NomenclatureNameDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_NomenclatureNotation {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_NomenclatureNotation", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_NomenclatureNotationDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_NomenclatureNotationDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_Quantity {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_Quantity", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_QuantityDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_QuantityDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardBatchComment {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardBatchComment", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardComment {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardComment", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardCommentDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardCommentDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardCost {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardCost", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardCostDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardCostDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardIdentifier {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardIdentifier", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardMeasureName {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardMeasureName", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardMeasureNameDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardMeasureNameDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardMeasureNotation {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardMeasureNotation", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardMeasureNotationDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardMeasureNotationDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardNumber {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardNumber", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardNumberDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardNumberDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardPartyCommentDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardPartyCommentDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardPartyNumber {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardPartyNumber", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardPartyNumberDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardPartyNumberDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardSerialNumber {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardSerialNumber", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardSerialNumberComment {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberComment", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardSerialNumberCommentDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberCommentDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_RegistrationCardSerialNumberDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_RegistrationCardSerialNumberDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_SortOrder {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_SortOrder", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_Sum {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_Sum", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_SumDescription {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_SumDescription", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_SupplierAccountingSpecification {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_SupplierAccountingSpecification", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_SupplierAccountingSpecifications {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_SupplierAccountingSpecifications", resourceCulture);
			}
		}
		
		internal static string Vogbit_AccountingSpecifications_WarehouseIdentifier {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_AccountingSpecifications_WarehouseIdentifier", resourceCulture);
			}
		}
		
		internal static string Vogbit_ActiveObjectListDoesNotAllowThisOperation {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_ActiveObjectListDoesNotAllowThisOperation", resourceCulture);
			}
		}
		
		internal static string Vogbit_Actuality_LatestVersionOnArchive {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_Actuality_LatestVersionOnArchive", resourceCulture);
			}
		}
		
		internal static string Vogbit_Actuality_LatestVersionOnDisk {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_Actuality_LatestVersionOnDisk", resourceCulture);
			}
		}
		
		internal static string Vogbit_Actuality_MissedOnArchive {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_Actuality_MissedOnArchive", resourceCulture);
			}
		}
		
		internal static string Vogbit_Actuality_MissedOnDisk {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ResourceManager.GetString("Vogbit_Actuality_MissedOnDisk", resourceCulture);
			}
		}
	}
}
