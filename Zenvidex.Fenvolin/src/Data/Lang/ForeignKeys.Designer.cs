namespace Zenvidex.Fenvolin.Data.Lang {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ForeignKeys {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ForeignKeys() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Data.Lang.ForeignKeys", typeof(ForeignKeys).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture потока текущего
        ///   потока для всех обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccDocs]  WITH CHECK ADD  CONSTRAINT [FK_AccDocs_Consumer] FOREIGN KEY([ClientID])
        ///REFERENCES [dbo].[Consumers] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccDocs] CHECK CONSTRAINT [FK_AccDocs_Consumer].
        /// </summary>
        internal static string FK_AccDocs_Consumer {
            get {
                return ResourceManager.GetString("FK_AccDocs_Consumer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccDocs]  WITH CHECK ADD  CONSTRAINT [FK_AccDocs_LinkTypes] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccDocs] CHECK CONSTRAINT [FK_AccDocs_LinkTypes].
        /// </summary>
        internal static string FK_AccDocs_LinkTypes {
            get {
                return ResourceManager.GetString("FK_AccDocs_LinkTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccDocs]  WITH CHECK ADD  CONSTRAINT [FK_AccDocs_Supplier] FOREIGN KEY([SupplierID])
        ///REFERENCES [dbo].[Counteragents] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccDocs] CHECK CONSTRAINT [FK_AccDocs_Supplier].
        /// </summary>
        internal static string FK_AccDocs_Supplier {
            get {
                return ResourceManager.GetString("FK_AccDocs_Supplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_AccMaterialConsumption_AccSpecificationID] FOREIGN KEY([AccSpecificationID])
        ///REFERENCES [dbo].[AccSpecifications] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccMaterialConsumption] CHECK CONSTRAINT [FK_AccMaterialConsumption_AccSpecificationID].
        /// </summary>
        internal static string FK_AccMaterialConsumption_AccSpecificationID {
            get {
                return ResourceManager.GetString("FK_AccMaterialConsumption_AccSpecificationID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_AccMaterialConsumption_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccMaterialConsumption] CHECK CONSTRAINT [FK_AccMaterialConsumption_Measure].
        /// </summary>
        internal static string FK_AccMaterialConsumption_Measure {
            get {
                return ResourceManager.GetString("FK_AccMaterialConsumption_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_AccMaterialConsumption_Nomemnclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccMaterialConsumption] CHECK CONSTRAINT [FK_AccMaterialConsumption_Nomemnclature].
        /// </summary>
        internal static string FK_AccMaterialConsumption_Nomemnclature {
            get {
                return ResourceManager.GetString("FK_AccMaterialConsumption_Nomemnclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_AccMaterialConsumption_NomenclatureBatch] FOREIGN KEY([NomenclatureBatchID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccMaterialConsumption] CHECK CONSTRAINT [FK_AccMaterialConsumption_NomenclatureBatch].
        /// </summary>
        internal static string FK_AccMaterialConsumption_NomenclatureBatch {
            get {
                return ResourceManager.GetString("FK_AccMaterialConsumption_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_AccMaterialConsumption_RecipientMeasureID] FOREIGN KEY([RecipientMeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccMaterialConsumption] CHECK CONSTRAINT [FK_AccMaterialConsumption_RecipientMeasureID].
        /// </summary>
        internal static string FK_AccMaterialConsumption_RecipientMeasureID {
            get {
                return ResourceManager.GetString("FK_AccMaterialConsumption_RecipientMeasureID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_AccMaterialConsumption_SerialNumber] FOREIGN KEY([SerialNumberID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccMaterialConsumption] CHECK CONSTRAINT [FK_AccMaterialConsumption_SerialNumber].
        /// </summary>
        internal static string FK_AccMaterialConsumption_SerialNumber {
            get {
                return ResourceManager.GetString("FK_AccMaterialConsumption_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_AccSpecifications_AccDoc] FOREIGN KEY([AccDocID])
        ///REFERENCES [dbo].[AccDocs] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccSpecifications] CHECK CONSTRAINT [FK_AccSpecifications_AccDoc].
        /// </summary>
        internal static string FK_AccSpecifications_AccDoc {
            get {
                return ResourceManager.GetString("FK_AccSpecifications_AccDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_AccSpecifications_Nomenclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccSpecifications] CHECK CONSTRAINT [FK_AccSpecifications_Nomenclature].
        /// </summary>
        internal static string FK_AccSpecifications_Nomenclature {
            get {
                return ResourceManager.GetString("FK_AccSpecifications_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[AccSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_AccSpecifications_RegCard] FOREIGN KEY([RegCardID])
        ///REFERENCES [dbo].[RegistrationCards] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[AccSpecifications] CHECK CONSTRAINT [FK_AccSpecifications_RegCard].
        /// </summary>
        internal static string FK_AccSpecifications_RegCard {
            get {
                return ResourceManager.GetString("FK_AccSpecifications_RegCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Attachments]  WITH CHECK ADD  CONSTRAINT [FK_Attachments_Messages] FOREIGN KEY([ID])
        ///REFERENCES [dbo].[Messages] ([id])
        ///ALTER TABLE [dbo].[Attachments] CHECK CONSTRAINT [FK_Attachments_Messages].
        /// </summary>
        internal static string FK_Attachments_Messages {
            get {
                return ResourceManager.GetString("FK_Attachments_Messages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Attachments]  WITH CHECK ADD  CONSTRAINT [FK_Attachments_Objects] FOREIGN KEY([ID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[Attachments] CHECK CONSTRAINT [FK_Attachments_Objects].
        /// </summary>
        internal static string FK_Attachments_Objects {
            get {
                return ResourceManager.GetString("FK_Attachments_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[BarCodes]  WITH CHECK ADD  CONSTRAINT [FK_BarCodes_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[BarCodes] CHECK CONSTRAINT [FK_BarCodes_Objects].
        /// </summary>
        internal static string FK_BarCodes_Objects {
            get {
                return ResourceManager.GetString("FK_BarCodes_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClDocs]  WITH CHECK ADD  CONSTRAINT [FK_ClDocs_Counteragents] FOREIGN KEY([CounteragentID])
        ///REFERENCES [dbo].[Counteragents] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClDocs] CHECK CONSTRAINT [FK_ClDocs_Counteragents].
        /// </summary>
        internal static string FK_ClDocs_Counteragents {
            get {
                return ResourceManager.GetString("FK_ClDocs_Counteragents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClDocs]  WITH CHECK ADD  CONSTRAINT [FK_ClDocs_LinkTypes] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClDocs] CHECK CONSTRAINT [FK_ClDocs_LinkTypes].
        /// </summary>
        internal static string FK_ClDocs_LinkTypes {
            get {
                return ResourceManager.GetString("FK_ClDocs_LinkTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClDocs]  WITH CHECK ADD  CONSTRAINT [FK_ClDocs_States] FOREIGN KEY([StateDocID])
        ///REFERENCES [dbo].[WorkflowState] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClDocs] CHECK CONSTRAINT [FK_ClDocs_States].
        /// </summary>
        internal static string FK_ClDocs_States {
            get {
                return ResourceManager.GetString("FK_ClDocs_States", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_ClMaterialConsumption_ClSpecification] FOREIGN KEY([ClSpecificationID])
        ///REFERENCES [dbo].[ClSpecifications] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClMaterialConsumption] CHECK CONSTRAINT [FK_ClMaterialConsumption_ClSpecification].
        /// </summary>
        internal static string FK_ClMaterialConsumption_ClSpecification {
            get {
                return ResourceManager.GetString("FK_ClMaterialConsumption_ClSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_ClMaterialConsumption_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClMaterialConsumption] CHECK CONSTRAINT [FK_ClMaterialConsumption_Measure].
        /// </summary>
        internal static string FK_ClMaterialConsumption_Measure {
            get {
                return ResourceManager.GetString("FK_ClMaterialConsumption_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_ClMaterialConsumption_Nomenclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClMaterialConsumption] CHECK CONSTRAINT [FK_ClMaterialConsumption_Nomenclature].
        /// </summary>
        internal static string FK_ClMaterialConsumption_Nomenclature {
            get {
                return ResourceManager.GetString("FK_ClMaterialConsumption_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_ClMaterialConsumption_NomenclatureBatch] FOREIGN KEY([NomenclatureBatchID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClMaterialConsumption] CHECK CONSTRAINT [FK_ClMaterialConsumption_NomenclatureBatch].
        /// </summary>
        internal static string FK_ClMaterialConsumption_NomenclatureBatch {
            get {
                return ResourceManager.GetString("FK_ClMaterialConsumption_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_ClMaterialConsumption_RecipientMeasure] FOREIGN KEY([RecipientMeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClMaterialConsumption] CHECK CONSTRAINT [FK_ClMaterialConsumption_RecipientMeasure].
        /// </summary>
        internal static string FK_ClMaterialConsumption_RecipientMeasure {
            get {
                return ResourceManager.GetString("FK_ClMaterialConsumption_RecipientMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClMaterialConsumption]  WITH CHECK ADD  CONSTRAINT [FK_ClMaterialConsumption_SerialNumber] FOREIGN KEY([SerialNumberID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClMaterialConsumption] CHECK CONSTRAINT [FK_ClMaterialConsumption_SerialNumber].
        /// </summary>
        internal static string FK_ClMaterialConsumption_SerialNumber {
            get {
                return ResourceManager.GetString("FK_ClMaterialConsumption_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_ClSpecifications_ClDoc] FOREIGN KEY([ClDocID])
        ///REFERENCES [dbo].[ClDocs] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClSpecifications] CHECK CONSTRAINT [FK_ClSpecifications_ClDoc].
        /// </summary>
        internal static string FK_ClSpecifications_ClDoc {
            get {
                return ResourceManager.GetString("FK_ClSpecifications_ClDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_ClSpecifications_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClSpecifications] CHECK CONSTRAINT [FK_ClSpecifications_Measure].
        /// </summary>
        internal static string FK_ClSpecifications_Measure {
            get {
                return ResourceManager.GetString("FK_ClSpecifications_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_ClSpecifications_NomenclatureBatch] FOREIGN KEY([NomenclatureBatchID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClSpecifications] CHECK CONSTRAINT [FK_ClSpecifications_NomenclatureBatch].
        /// </summary>
        internal static string FK_ClSpecifications_NomenclatureBatch {
            get {
                return ResourceManager.GetString("FK_ClSpecifications_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_ClSpecifications_Nomenclatures] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClSpecifications] CHECK CONSTRAINT [FK_ClSpecifications_Nomenclatures].
        /// </summary>
        internal static string FK_ClSpecifications_Nomenclatures {
            get {
                return ResourceManager.GetString("FK_ClSpecifications_Nomenclatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ClSpecifications]  WITH CHECK ADD  CONSTRAINT [FK_ClSpecifications_SerialNumber] FOREIGN KEY([SerialNumberID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ClSpecifications] CHECK CONSTRAINT [FK_ClSpecifications_SerialNumber].
        /// </summary>
        internal static string FK_ClSpecifications_SerialNumber {
            get {
                return ResourceManager.GetString("FK_ClSpecifications_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Collections]  WITH CHECK ADD  CONSTRAINT [FK_Collections_LinkType] FOREIGN KEY([LinkType])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Collections] CHECK CONSTRAINT [FK_Collections_LinkType].
        /// </summary>
        internal static string FK_Collections_LinkType {
            get {
                return ResourceManager.GetString("FK_Collections_LinkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Collections]  WITH CHECK ADD  CONSTRAINT [FK_Collections_Nomenclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Collections] CHECK CONSTRAINT [FK_Collections_Nomenclature].
        /// </summary>
        internal static string FK_Collections_Nomenclature {
            get {
                return ResourceManager.GetString("FK_Collections_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Collections]  WITH CHECK ADD  CONSTRAINT [FK_Collections_WorkflowStates] FOREIGN KEY([WorkflowState])
        ///REFERENCES [dbo].[WorkflowState] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Collections] CHECK CONSTRAINT [FK_Collections_WorkflowStates].
        /// </summary>
        internal static string FK_Collections_WorkflowStates {
            get {
                return ResourceManager.GetString("FK_Collections_WorkflowStates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Columns]  WITH CHECK ADD  CONSTRAINT [FK_Columns_Tables] FOREIGN KEY([TableID])
        ///REFERENCES [dbo].[Tables] ([ID])
        ///ALTER TABLE [dbo].[Columns] CHECK CONSTRAINT [FK_Columns_Tables].
        /// </summary>
        internal static string FK_Columns_Tables {
            get {
                return ResourceManager.GetString("FK_Columns_Tables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Components]  WITH CHECK ADD  CONSTRAINT [FK_Components_Collection] FOREIGN KEY([CollectionID])
        ///REFERENCES [dbo].[Collections] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Components] CHECK CONSTRAINT [FK_Components_Collection].
        /// </summary>
        internal static string FK_Components_Collection {
            get {
                return ResourceManager.GetString("FK_Components_Collection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Components]  WITH CHECK ADD  CONSTRAINT [FK_Components_LinkType] FOREIGN KEY([LinkType])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ALTER TABLE [dbo].[Components] CHECK CONSTRAINT [FK_Components_LinkType].
        /// </summary>
        internal static string FK_Components_LinkType {
            get {
                return ResourceManager.GetString("FK_Components_LinkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Components]  WITH CHECK ADD  CONSTRAINT [FK_Components_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Components] CHECK CONSTRAINT [FK_Components_Measure].
        /// </summary>
        internal static string FK_Components_Measure {
            get {
                return ResourceManager.GetString("FK_Components_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Components]  WITH CHECK ADD  CONSTRAINT [FK_Components_Nomenclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Components] CHECK CONSTRAINT [FK_Components_Nomenclature].
        /// </summary>
        internal static string FK_Components_Nomenclature {
            get {
                return ResourceManager.GetString("FK_Components_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Components]  WITH CHECK ADD  CONSTRAINT [FK_Components_Parent] FOREIGN KEY([ParentID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Components] CHECK CONSTRAINT [FK_Components_Parent].
        /// </summary>
        internal static string FK_Components_Parent {
            get {
                return ResourceManager.GetString("FK_Components_Parent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Components]  WITH CHECK ADD  CONSTRAINT [FK_Components_SourceComponent] FOREIGN KEY([SourceComponentID])
        ///REFERENCES [dbo].[Components] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Components] CHECK CONSTRAINT [FK_Components_SourceComponent].
        /// </summary>
        internal static string FK_Components_SourceComponent {
            get {
                return ResourceManager.GetString("FK_Components_SourceComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ConsumedResources]  WITH CHECK ADD  CONSTRAINT [FK_ConsumedResources_ClSpecification] FOREIGN KEY([ClSpecificationID])
        ///REFERENCES [dbo].[ClSpecifications] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ConsumedResources] CHECK CONSTRAINT [FK_ConsumedResources_ClSpecification].
        /// </summary>
        internal static string FK_ConsumedResources_ClSpecification {
            get {
                return ResourceManager.GetString("FK_ConsumedResources_ClSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ConsumedResources]  WITH CHECK ADD  CONSTRAINT [FK_ConsumedResources_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ConsumedResources] CHECK CONSTRAINT [FK_ConsumedResources_Measure].
        /// </summary>
        internal static string FK_ConsumedResources_Measure {
            get {
                return ResourceManager.GetString("FK_ConsumedResources_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ConsumedResources]  WITH CHECK ADD  CONSTRAINT [FK_ConsumedResources_Nomenclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ConsumedResources] CHECK CONSTRAINT [FK_ConsumedResources_Nomenclature].
        /// </summary>
        internal static string FK_ConsumedResources_Nomenclature {
            get {
                return ResourceManager.GetString("FK_ConsumedResources_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ConsumedResources]  WITH CHECK ADD  CONSTRAINT [FK_ConsumedResources_NomenclatureBatch] FOREIGN KEY([NomenclatureBatchID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ConsumedResources] CHECK CONSTRAINT [FK_ConsumedResources_NomenclatureBatch].
        /// </summary>
        internal static string FK_ConsumedResources_NomenclatureBatch {
            get {
                return ResourceManager.GetString("FK_ConsumedResources_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ConsumedResources]  WITH CHECK ADD  CONSTRAINT [FK_ConsumedResources_SerialNumber] FOREIGN KEY([SerialNumberID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ConsumedResources] CHECK CONSTRAINT [FK_ConsumedResources_SerialNumber].
        /// </summary>
        internal static string FK_ConsumedResources_SerialNumber {
            get {
                return ResourceManager.GetString("FK_ConsumedResources_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[CustomizeFormsUI]  WITH CHECK ADD  CONSTRAINT [FK_CustomizeFormsUI_Macros] FOREIGN KEY([MacroID])
        ///REFERENCES [dbo].[Macros] ([ID])
        ///ALTER TABLE [dbo].[CustomizeFormsUI] CHECK CONSTRAINT [FK_CustomizeFormsUI_Macros].
        /// </summary>
        internal static string FK_CustomizeFormsUI_Macros {
            get {
                return ResourceManager.GetString("FK_CustomizeFormsUI_Macros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[CustomObjects]  WITH CHECK ADD  CONSTRAINT [FK_CustomObjects_ObjectType] FOREIGN KEY([CustomObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[CustomObjects] CHECK CONSTRAINT [FK_CustomObjects_ObjectType].
        /// </summary>
        internal static string FK_CustomObjects_ObjectType {
            get {
                return ResourceManager.GetString("FK_CustomObjects_ObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Dependencies]  WITH CHECK ADD  CONSTRAINT [FK_Dependencies_ForeignKeys] FOREIGN KEY([ForeignKeyID])
        ///REFERENCES [dbo].[ForeignKeys] ([ID])
        ///ALTER TABLE [dbo].[Dependencies] CHECK CONSTRAINT [FK_Dependencies_ForeignKeys].
        /// </summary>
        internal static string FK_Dependencies_ForeignKeys {
            get {
                return ResourceManager.GetString("FK_Dependencies_ForeignKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailFormConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_DetailFormConfigurations_Configuration] FOREIGN KEY([ConfigurationID])
        ///REFERENCES [dbo].[Configurations] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[DetailFormConfigurations] CHECK CONSTRAINT [FK_DetailFormConfigurations_Configuration].
        /// </summary>
        internal static string FK_DetailFormConfigurations_Configuration {
            get {
                return ResourceManager.GetString("FK_DetailFormConfigurations_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailFormConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_DetailFormConfigurations_DetailForm] FOREIGN KEY([DetailFormID])
        ///REFERENCES [dbo].[DetailForms] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[DetailFormConfigurations] CHECK CONSTRAINT [FK_DetailFormConfigurations_DetailForm].
        /// </summary>
        internal static string FK_DetailFormConfigurations_DetailForm {
            get {
                return ResourceManager.GetString("FK_DetailFormConfigurations_DetailForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailForms]  WITH CHECK ADD  CONSTRAINT [FK_DetailForms_Form] FOREIGN KEY([FormID])
        ///REFERENCES [dbo].[UIForms] ([ID])
        ///ALTER TABLE [dbo].[DetailForms] CHECK CONSTRAINT [FK_DetailForms_Form].
        /// </summary>
        internal static string FK_DetailForms_Form {
            get {
                return ResourceManager.GetString("FK_DetailForms_Form", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailForms]  WITH CHECK ADD  CONSTRAINT [FK_DetailForms_Icon] FOREIGN KEY([IconID])
        ///REFERENCES [dbo].[Icons] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[DetailForms] CHECK CONSTRAINT [FK_DetailForms_Icon].
        /// </summary>
        internal static string FK_DetailForms_Icon {
            get {
                return ResourceManager.GetString("FK_DetailForms_Icon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailForms]  WITH CHECK ADD  CONSTRAINT [FK_DetailForms_MasterForm] FOREIGN KEY([MasterFormID])
        ///REFERENCES [dbo].[UIForms] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[DetailForms] CHECK CONSTRAINT [FK_DetailForms_MasterForm].
        /// </summary>
        internal static string FK_DetailForms_MasterForm {
            get {
                return ResourceManager.GetString("FK_DetailForms_MasterForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailForms]  WITH CHECK ADD  CONSTRAINT [FK_DetailForms_MasterQuery] FOREIGN KEY([MasterQueryID])
        ///REFERENCES [dbo].[Queries] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[DetailForms] CHECK CONSTRAINT [FK_DetailForms_MasterQuery].
        /// </summary>
        internal static string FK_DetailForms_MasterQuery {
            get {
                return ResourceManager.GetString("FK_DetailForms_MasterQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailForms]  WITH CHECK ADD  CONSTRAINT [FK_DetailForms_Query] FOREIGN KEY([QueryID])
        ///REFERENCES [dbo].[Queries] ([ID])
        ///ALTER TABLE [dbo].[DetailForms] CHECK CONSTRAINT [FK_DetailForms_Query].
        /// </summary>
        internal static string FK_DetailForms_Query {
            get {
                return ResourceManager.GetString("FK_DetailForms_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[DetailTypes]  WITH CHECK ADD  CONSTRAINT [FK_DetailTypes_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[DetailTypes] CHECK CONSTRAINT [FK_DetailTypes_ObjectTypes].
        /// </summary>
        internal static string FK_DetailTypes_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_DetailTypes_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeConfigurations_Configuration] FOREIGN KEY([ConfigurationID])
        ///REFERENCES [dbo].[Configurations] ([ID])
        ///ALTER TABLE [dbo].[EmployeeConfigurations] CHECK CONSTRAINT [FK_EmployeeConfigurations_Configuration].
        /// </summary>
        internal static string FK_EmployeeConfigurations_Configuration {
            get {
                return ResourceManager.GetString("FK_EmployeeConfigurations_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeConfigurations_Employee] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[EmployeeConfigurations] CHECK CONSTRAINT [FK_EmployeeConfigurations_Employee].
        /// </summary>
        internal static string FK_EmployeeConfigurations_Employee {
            get {
                return ResourceManager.GetString("FK_EmployeeConfigurations_Employee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeMessages]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeMessages_Folders] FOREIGN KEY([FolderID])
        ///REFERENCES [dbo].[Folders] ([ID])
        ///ALTER TABLE [dbo].[EmployeeMessages] CHECK CONSTRAINT [FK_EmployeeMessages_Folders].
        /// </summary>
        internal static string FK_EmployeeMessages_Folders {
            get {
                return ResourceManager.GetString("FK_EmployeeMessages_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeMessages]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeMessages_Messages] FOREIGN KEY([MessageID])
        ///REFERENCES [dbo].[Messages] ([id])
        ///ALTER TABLE [dbo].[EmployeeMessages] CHECK CONSTRAINT [FK_EmployeeMessages_Messages].
        /// </summary>
        internal static string FK_EmployeeMessages_Messages {
            get {
                return ResourceManager.GetString("FK_EmployeeMessages_Messages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeReports]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeReports_Employees] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[EmployeeReports] CHECK CONSTRAINT [FK_EmployeeReports_Employees].
        /// </summary>
        internal static string FK_EmployeeReports_Employees {
            get {
                return ResourceManager.GetString("FK_EmployeeReports_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeReports]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeReports_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[EmployeeReports] CHECK CONSTRAINT [FK_EmployeeReports_Objects].
        /// </summary>
        internal static string FK_EmployeeReports_Objects {
            get {
                return ResourceManager.GetString("FK_EmployeeReports_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EmployeeReports]  WITH CHECK ADD  CONSTRAINT [FK_EmployeeReports_UIForms] FOREIGN KEY([UIFormID])
        ///REFERENCES [dbo].[UIForms] ([ID])
        ///ALTER TABLE [dbo].[EmployeeReports] CHECK CONSTRAINT [FK_EmployeeReports_UIForms].
        /// </summary>
        internal static string FK_EmployeeReports_UIForms {
            get {
                return ResourceManager.GetString("FK_EmployeeReports_UIForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Employees]  WITH CHECK ADD  CONSTRAINT [FK_Employees_Configuration] FOREIGN KEY([ConfigurationID])
        ///REFERENCES [dbo].[Configurations] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Employees] CHECK CONSTRAINT [FK_Employees_Configuration].
        /// </summary>
        internal static string FK_Employees_Configuration {
            get {
                return ResourceManager.GetString("FK_Employees_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EventDetails]  WITH CHECK ADD  CONSTRAINT [FK_EventDetails_Events] FOREIGN KEY([EventID])
        ///REFERENCES [dbo].[Events] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[EventDetails] CHECK CONSTRAINT [FK_EventDetails_Events].
        /// </summary>
        internal static string FK_EventDetails_Events {
            get {
                return ResourceManager.GetString("FK_EventDetails_Events", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Events]  WITH CHECK ADD  CONSTRAINT [FK_Events_EventTypes] FOREIGN KEY([EventTypeID])
        ///REFERENCES [dbo].[EventTypes] ([ID])
        ///ALTER TABLE [dbo].[Events] CHECK CONSTRAINT [FK_Events_EventTypes].
        /// </summary>
        internal static string FK_Events_EventTypes {
            get {
                return ResourceManager.GetString("FK_Events_EventTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Events]  WITH CHECK ADD  CONSTRAINT [FK_Events_Sessions] FOREIGN KEY([SessionID])
        ///REFERENCES [dbo].[Sessions] ([ID])
        ///ALTER TABLE [dbo].[Events] CHECK CONSTRAINT [FK_Events_Sessions].
        /// </summary>
        internal static string FK_Events_Sessions {
            get {
                return ResourceManager.GetString("FK_Events_Sessions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[EventTypes]  WITH CHECK ADD  CONSTRAINT [FK_EventTypes_Icons] FOREIGN KEY([IconID])
        ///REFERENCES [dbo].[Icons] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[EventTypes] CHECK CONSTRAINT [FK_EventTypes_Icons].
        /// </summary>
        internal static string FK_EventTypes_Icons {
            get {
                return ResourceManager.GetString("FK_EventTypes_Icons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Files]  WITH CHECK ADD  CONSTRAINT [FK_Files_LinkTypes] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Files] CHECK CONSTRAINT [FK_Files_LinkTypes].
        /// </summary>
        internal static string FK_Files_LinkTypes {
            get {
                return ResourceManager.GetString("FK_Files_LinkTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Files]  WITH CHECK ADD  CONSTRAINT [FK_Files_Owner] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[Files] CHECK CONSTRAINT [FK_Files_Owner].
        /// </summary>
        internal static string FK_Files_Owner {
            get {
                return ResourceManager.GetString("FK_Files_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Filters]  WITH CHECK ADD  CONSTRAINT [FK_Filters_Employees] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Filters] CHECK CONSTRAINT [FK_Filters_Employees].
        /// </summary>
        internal static string FK_Filters_Employees {
            get {
                return ResourceManager.GetString("FK_Filters_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Filters]  WITH CHECK ADD  CONSTRAINT [FK_Filters_Forms] FOREIGN KEY([FormID])
        ///REFERENCES [dbo].[UIForms] ([ID])
        ///ALTER TABLE [dbo].[Filters] CHECK CONSTRAINT [FK_Filters_Forms].
        /// </summary>
        internal static string FK_Filters_Forms {
            get {
                return ResourceManager.GetString("FK_Filters_Forms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[FolderList]  WITH CHECK ADD  CONSTRAINT [FK_FolderList_Folders] FOREIGN KEY([FolderID])
        ///REFERENCES [dbo].[Folders] ([ID])
        ///ALTER TABLE [dbo].[FolderList] CHECK CONSTRAINT [FK_FolderList_Folders].
        /// </summary>
        internal static string FK_FolderList_Folders {
            get {
                return ResourceManager.GetString("FK_FolderList_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[FolderObjects]  WITH CHECK ADD  CONSTRAINT [FK_FolderObjects_Folders] FOREIGN KEY([FolderID])
        ///REFERENCES [dbo].[Folders] ([ID])
        ///ALTER TABLE [dbo].[FolderObjects] CHECK CONSTRAINT [FK_FolderObjects_Folders].
        /// </summary>
        internal static string FK_FolderObjects_Folders {
            get {
                return ResourceManager.GetString("FK_FolderObjects_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[FolderObjects]  WITH CHECK ADD  CONSTRAINT [FK_FolderObjects_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[FolderObjects] CHECK CONSTRAINT [FK_FolderObjects_Objects].
        /// </summary>
        internal static string FK_FolderObjects_Objects {
            get {
                return ResourceManager.GetString("FK_FolderObjects_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Folders]  WITH CHECK ADD  CONSTRAINT [FK_Folders_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ALTER TABLE [dbo].[Folders] CHECK CONSTRAINT [FK_Folders_ObjectTypes].
        /// </summary>
        internal static string FK_Folders_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_Folders_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[FoldersList]  WITH CHECK ADD  CONSTRAINT [FK_FoldersList_Owners] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[FoldersList] CHECK CONSTRAINT [FK_FoldersList_Owners].
        /// </summary>
        internal static string FK_FoldersList_Owners {
            get {
                return ResourceManager.GetString("FK_FoldersList_Owners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ForeignKeys]  WITH CHECK ADD  CONSTRAINT [FK_ForeignKeys_ParentColumns] FOREIGN KEY([ParentTableID], [ParentColumnID])
        ///REFERENCES [dbo].[Columns] ([TableID], [ID])
        ///ALTER TABLE [dbo].[ForeignKeys] CHECK CONSTRAINT [FK_ForeignKeys_ParentColumns].
        /// </summary>
        internal static string FK_ForeignKeys_ParentColumns {
            get {
                return ResourceManager.GetString("FK_ForeignKeys_ParentColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ForeignKeys]  WITH CHECK ADD  CONSTRAINT [FK_ForeignKeys_ReferencedColumns] FOREIGN KEY([ReferencedTableID], [ReferencedColumnID])
        ///REFERENCES [dbo].[Columns] ([TableID], [ID])
        ///ALTER TABLE [dbo].[ForeignKeys] CHECK CONSTRAINT [FK_ForeignKeys_ReferencedColumns].
        /// </summary>
        internal static string FK_ForeignKeys_ReferencedColumns {
            get {
                return ResourceManager.GetString("FK_ForeignKeys_ReferencedColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[FormMappings]  WITH CHECK ADD  CONSTRAINT [FK_FormMappings_DetailForms] FOREIGN KEY([DetailFormID])
        ///REFERENCES [dbo].[DetailForms] ([ID])
        ///ALTER TABLE [dbo].[FormMappings] CHECK CONSTRAINT [FK_FormMappings_DetailForms].
        /// </summary>
        internal static string FK_FormMappings_DetailForms {
            get {
                return ResourceManager.GetString("FK_FormMappings_DetailForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LabourResource]  WITH CHECK ADD  CONSTRAINT [FK_LabourResource_Employee] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LabourResource] CHECK CONSTRAINT [FK_LabourResource_Employee].
        /// </summary>
        internal static string FK_LabourResource_Employee {
            get {
                return ResourceManager.GetString("FK_LabourResource_Employee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LabourResource]  WITH CHECK ADD  CONSTRAINT [FK_LabourResource_LinkType] FOREIGN KEY([LinkType])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LabourResource] CHECK CONSTRAINT [FK_LabourResource_LinkType].
        /// </summary>
        internal static string FK_LabourResource_LinkType {
            get {
                return ResourceManager.GetString("FK_LabourResource_LinkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LabourResource]  WITH CHECK ADD  CONSTRAINT [FK_LabourResource_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LabourResource] CHECK CONSTRAINT [FK_LabourResource_Object].
        /// </summary>
        internal static string FK_LabourResource_Object {
            get {
                return ResourceManager.GetString("FK_LabourResource_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedComponentCollections]  WITH CHECK ADD  CONSTRAINT [FK_LinkedComponentCollections_Collection] FOREIGN KEY([CollectionID])
        ///REFERENCES [dbo].[Collections] ([id])
        ///ALTER TABLE [dbo].[LinkedComponentCollections] CHECK CONSTRAINT [FK_LinkedComponentCollections_Collection].
        /// </summary>
        internal static string FK_LinkedComponentCollections_Collection {
            get {
                return ResourceManager.GetString("FK_LinkedComponentCollections_Collection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedComponentCollections]  WITH CHECK ADD  CONSTRAINT [FK_LinkedComponentCollections_LinkType] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedComponentCollections] CHECK CONSTRAINT [FK_LinkedComponentCollections_LinkType].
        /// </summary>
        internal static string FK_LinkedComponentCollections_LinkType {
            get {
                return ResourceManager.GetString("FK_LinkedComponentCollections_LinkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedComponentCollections]  WITH CHECK ADD  CONSTRAINT [FK_LinkedComponentCollections_Owner] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedComponentCollections] CHECK CONSTRAINT [FK_LinkedComponentCollections_Owner].
        /// </summary>
        internal static string FK_LinkedComponentCollections_Owner {
            get {
                return ResourceManager.GetString("FK_LinkedComponentCollections_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedFiles]  WITH CHECK ADD  CONSTRAINT [FK_LinkedFiles_Files] FOREIGN KEY([LinkedFileID])
        ///REFERENCES [dbo].[Files] ([ID])
        ///ALTER TABLE [dbo].[LinkedFiles] CHECK CONSTRAINT [FK_LinkedFiles_Files].
        /// </summary>
        internal static string FK_LinkedFiles_Files {
            get {
                return ResourceManager.GetString("FK_LinkedFiles_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedFiles]  WITH CHECK ADD  CONSTRAINT [FK_LinkedFiles_LinkTypes] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedFiles] CHECK CONSTRAINT [FK_LinkedFiles_LinkTypes].
        /// </summary>
        internal static string FK_LinkedFiles_LinkTypes {
            get {
                return ResourceManager.GetString("FK_LinkedFiles_LinkTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedFiles]  WITH CHECK ADD  CONSTRAINT [FK_LinkedFiles_Owner] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedFiles] CHECK CONSTRAINT [FK_LinkedFiles_Owner].
        /// </summary>
        internal static string FK_LinkedFiles_Owner {
            get {
                return ResourceManager.GetString("FK_LinkedFiles_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedLabourResources]  WITH CHECK ADD  CONSTRAINT [FK_LinkedLabourResources_FinishedLabourResources] FOREIGN KEY([FinishedObjectID])
        ///REFERENCES [dbo].[LabourResource] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedLabourResources] CHECK CONSTRAINT [FK_LinkedLabourResources_FinishedLabourResources].
        /// </summary>
        internal static string FK_LinkedLabourResources_FinishedLabourResources {
            get {
                return ResourceManager.GetString("FK_LinkedLabourResources_FinishedLabourResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedLabourResources]  WITH CHECK ADD  CONSTRAINT [FK_LinkedLabourResources_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedLabourResources] CHECK CONSTRAINT [FK_LinkedLabourResources_Object].
        /// </summary>
        internal static string FK_LinkedLabourResources_Object {
            get {
                return ResourceManager.GetString("FK_LinkedLabourResources_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedLabourResources]  WITH CHECK ADD  CONSTRAINT [FK_LinkedLabourResources_PlannedLabourResources] FOREIGN KEY([PlannedObjectID])
        ///REFERENCES [dbo].[LabourResource] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedLabourResources] CHECK CONSTRAINT [FK_LinkedLabourResources_PlannedLabourResources].
        /// </summary>
        internal static string FK_LinkedLabourResources_PlannedLabourResources {
            get {
                return ResourceManager.GetString("FK_LinkedLabourResources_PlannedLabourResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedMaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_LinkedMaterialResources_FinishedMaterialResources] FOREIGN KEY([FinishedObjectID])
        ///REFERENCES [dbo].[MaterialResources] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedMaterialResources] CHECK CONSTRAINT [FK_LinkedMaterialResources_FinishedMaterialResources].
        /// </summary>
        internal static string FK_LinkedMaterialResources_FinishedMaterialResources {
            get {
                return ResourceManager.GetString("FK_LinkedMaterialResources_FinishedMaterialResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedMaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_LinkedMaterialResources_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedMaterialResources] CHECK CONSTRAINT [FK_LinkedMaterialResources_Objects].
        /// </summary>
        internal static string FK_LinkedMaterialResources_Objects {
            get {
                return ResourceManager.GetString("FK_LinkedMaterialResources_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedMaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_LinkedMaterialResources_PlannedMaterialResources] FOREIGN KEY([PlannedObjectID])
        ///REFERENCES [dbo].[MaterialResources] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedMaterialResources] CHECK CONSTRAINT [FK_LinkedMaterialResources_PlannedMaterialResources].
        /// </summary>
        internal static string FK_LinkedMaterialResources_PlannedMaterialResources {
            get {
                return ResourceManager.GetString("FK_LinkedMaterialResources_PlannedMaterialResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedObjects]  WITH CHECK ADD  CONSTRAINT [FK_LinkedObjects_LinkTypes] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedObjects] CHECK CONSTRAINT [FK_LinkedObjects_LinkTypes].
        /// </summary>
        internal static string FK_LinkedObjects_LinkTypes {
            get {
                return ResourceManager.GetString("FK_LinkedObjects_LinkTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedObjects]  WITH CHECK ADD  CONSTRAINT [FK_LinkedObjects_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedObjects] CHECK CONSTRAINT [FK_LinkedObjects_Objects].
        /// </summary>
        internal static string FK_LinkedObjects_Objects {
            get {
                return ResourceManager.GetString("FK_LinkedObjects_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedSteps]  WITH CHECK ADD  CONSTRAINT [FK_LinkedSteps_FinishedSteps] FOREIGN KEY([FinishedTaskID])
        ///REFERENCES [dbo].[Steps] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedSteps] CHECK CONSTRAINT [FK_LinkedSteps_FinishedSteps].
        /// </summary>
        internal static string FK_LinkedSteps_FinishedSteps {
            get {
                return ResourceManager.GetString("FK_LinkedSteps_FinishedSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedSteps]  WITH CHECK ADD  CONSTRAINT [FK_LinkedSteps_PlannedSteps] FOREIGN KEY([PlannedTaskID])
        ///REFERENCES [dbo].[Steps] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedSteps] CHECK CONSTRAINT [FK_LinkedSteps_PlannedSteps].
        /// </summary>
        internal static string FK_LinkedSteps_PlannedSteps {
            get {
                return ResourceManager.GetString("FK_LinkedSteps_PlannedSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedSteps]  WITH CHECK ADD  CONSTRAINT [FK_LinkedSteps_Tasks] FOREIGN KEY([TaskID])
        ///REFERENCES [dbo].[Tasks] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[LinkedSteps] CHECK CONSTRAINT [FK_LinkedSteps_Tasks].
        /// </summary>
        internal static string FK_LinkedSteps_Tasks {
            get {
                return ResourceManager.GetString("FK_LinkedSteps_Tasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedStockDocuments]  WITH CHECK ADD  CONSTRAINT [FK_LinkedStockDocuments_LinkType] FOREIGN KEY([LinkTypeID])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[LinkedStockDocuments] CHECK CONSTRAINT [FK_LinkedStockDocuments_LinkType].
        /// </summary>
        internal static string FK_LinkedStockDocuments_LinkType {
            get {
                return ResourceManager.GetString("FK_LinkedStockDocuments_LinkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedStockDocuments]  WITH CHECK ADD  CONSTRAINT [FK_LinkedStockDocuments_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedStockDocuments] CHECK CONSTRAINT [FK_LinkedStockDocuments_Object].
        /// </summary>
        internal static string FK_LinkedStockDocuments_Object {
            get {
                return ResourceManager.GetString("FK_LinkedStockDocuments_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkedStockDocuments]  WITH CHECK ADD  CONSTRAINT [FK_LinkedStockDocuments_OwnerObject] FOREIGN KEY([OwnerObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[LinkedStockDocuments] CHECK CONSTRAINT [FK_LinkedStockDocuments_OwnerObject].
        /// </summary>
        internal static string FK_LinkedStockDocuments_OwnerObject {
            get {
                return ResourceManager.GetString("FK_LinkedStockDocuments_OwnerObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkTypes]  WITH CHECK ADD  CONSTRAINT [FK_LinkTypes_Folders] FOREIGN KEY([FolderID])
        ///REFERENCES [dbo].[Folders] ([ID])
        ///ALTER TABLE [dbo].[LinkTypes] CHECK CONSTRAINT [FK_LinkTypes_Folders].
        /// </summary>
        internal static string FK_LinkTypes_Folders {
            get {
                return ResourceManager.GetString("FK_LinkTypes_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[LinkTypes]  WITH CHECK ADD  CONSTRAINT [FK_LinkTypes_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[LinkTypes] CHECK CONSTRAINT [FK_LinkTypes_ObjectTypes].
        /// </summary>
        internal static string FK_LinkTypes_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_LinkTypes_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Locks]  WITH CHECK ADD  CONSTRAINT [FK_Locks_Employees] FOREIGN KEY([ClientID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[Locks] CHECK CONSTRAINT [FK_Locks_Employees].
        /// </summary>
        internal static string FK_Locks_Employees {
            get {
                return ResourceManager.GetString("FK_Locks_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Locks]  WITH CHECK ADD  CONSTRAINT [FK_Locks_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[Locks] CHECK CONSTRAINT [FK_Locks_Objects].
        /// </summary>
        internal static string FK_Locks_Objects {
            get {
                return ResourceManager.GetString("FK_Locks_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Macros]  WITH CHECK ADD  CONSTRAINT [FK_Macros_Icons] FOREIGN KEY([IconID])
        ///REFERENCES [dbo].[Icons] ([ID])
        ///ALTER TABLE [dbo].[Macros] CHECK CONSTRAINT [FK_Macros_Icons].
        /// </summary>
        internal static string FK_Macros_Icons {
            get {
                return ResourceManager.GetString("FK_Macros_Icons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[MaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_MaterialResources_LinkdType] FOREIGN KEY([LinkType])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[MaterialResources] CHECK CONSTRAINT [FK_MaterialResources_LinkdType].
        /// </summary>
        internal static string FK_MaterialResources_LinkdType {
            get {
                return ResourceManager.GetString("FK_MaterialResources_LinkdType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[MaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_MaterialResources_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[MaterialResources] CHECK CONSTRAINT [FK_MaterialResources_Measure].
        /// </summary>
        internal static string FK_MaterialResources_Measure {
            get {
                return ResourceManager.GetString("FK_MaterialResources_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[MaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_MaterialResources_Nomenclature] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[MaterialResources] CHECK CONSTRAINT [FK_MaterialResources_Nomenclature].
        /// </summary>
        internal static string FK_MaterialResources_Nomenclature {
            get {
                return ResourceManager.GetString("FK_MaterialResources_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[MaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_MaterialResources_NomenclatureBatch] FOREIGN KEY([NomenclatureBatchID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[MaterialResources] CHECK CONSTRAINT [FK_MaterialResources_NomenclatureBatch].
        /// </summary>
        internal static string FK_MaterialResources_NomenclatureBatch {
            get {
                return ResourceManager.GetString("FK_MaterialResources_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[MaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_MaterialResources_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[MaterialResources] CHECK CONSTRAINT [FK_MaterialResources_Object].
        /// </summary>
        internal static string FK_MaterialResources_Object {
            get {
                return ResourceManager.GetString("FK_MaterialResources_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[MaterialResources]  WITH CHECK ADD  CONSTRAINT [FK_MaterialResources_SerialNumber] FOREIGN KEY([SerialNumberID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[MaterialResources] CHECK CONSTRAINT [FK_MaterialResources_SerialNumber].
        /// </summary>
        internal static string FK_MaterialResources_SerialNumber {
            get {
                return ResourceManager.GetString("FK_MaterialResources_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Members]  WITH CHECK ADD  CONSTRAINT [FK_Members_Employees] FOREIGN KEY([ParentID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[Members] CHECK CONSTRAINT [FK_Members_Employees].
        /// </summary>
        internal static string FK_Members_Employees {
            get {
                return ResourceManager.GetString("FK_Members_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Members]  WITH CHECK ADD  CONSTRAINT [FK_Members_Staff] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[Members] CHECK CONSTRAINT [FK_Members_Staff].
        /// </summary>
        internal static string FK_Members_Staff {
            get {
                return ResourceManager.GetString("FK_Members_Staff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Messages]  WITH CHECK ADD  CONSTRAINT [FK_Messages_Employees] FOREIGN KEY([SenderID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Messages] CHECK CONSTRAINT [FK_Messages_Employees].
        /// </summary>
        internal static string FK_Messages_Employees {
            get {
                return ResourceManager.GetString("FK_Messages_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Messages]  WITH CHECK ADD  CONSTRAINT [FK_Messages_Messages] FOREIGN KEY([ParentID])
        ///REFERENCES [dbo].[Messages] ([id])
        ///ALTER TABLE [dbo].[Messages] CHECK CONSTRAINT [FK_Messages_Messages].
        /// </summary>
        internal static string FK_Messages_Messages {
            get {
                return ResourceManager.GetString("FK_Messages_Messages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[NomenclaturesParty]  WITH CHECK ADD  CONSTRAINT [FK_NomenclaturesParty_Nomenclatures] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[NomenclaturesParty] CHECK CONSTRAINT [FK_NomenclaturesParty_Nomenclatures].
        /// </summary>
        internal static string FK_NomenclaturesParty_Nomenclatures {
            get {
                return ResourceManager.GetString("FK_NomenclaturesParty_Nomenclatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[NomenclaturesSerialNumber]  WITH CHECK ADD  CONSTRAINT [FK_NomenclaturesSerialNumber_Nomenclatures] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ALTER TABLE [dbo].[NomenclaturesSerialNumber] CHECK CONSTRAINT [FK_NomenclaturesSerialNumber_Nomenclatures].
        /// </summary>
        internal static string FK_NomenclaturesSerialNumber_Nomenclatures {
            get {
                return ResourceManager.GetString("FK_NomenclaturesSerialNumber_Nomenclatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectInternals]  WITH CHECK ADD  CONSTRAINT [FK_ObjectInternals_ActiveFile] FOREIGN KEY([ActiveFileID])
        ///REFERENCES [dbo].[Files] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectInternals] CHECK CONSTRAINT [FK_ObjectInternals_ActiveFile].
        /// </summary>
        internal static string FK_ObjectInternals_ActiveFile {
            get {
                return ResourceManager.GetString("FK_ObjectInternals_ActiveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectInternals]  WITH CHECK ADD  CONSTRAINT [FK_ObjectInternals_LinkedFiles] FOREIGN KEY([ActiveFileLinkID])
        ///REFERENCES [dbo].[LinkedFiles] ([id])
        ///ON DELETE NO ACTION
        ///ALTER TABLE [dbo].[ObjectInternals] CHECK CONSTRAINT [FK_ObjectInternals_LinkedFiles].
        /// </summary>
        internal static string FK_ObjectInternals_LinkedFiles {
            get {
                return ResourceManager.GetString("FK_ObjectInternals_LinkedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectParameters]  WITH CHECK ADD  CONSTRAINT [FK_ObjectParameters_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectParameters] CHECK CONSTRAINT [FK_ObjectParameters_Object].
        /// </summary>
        internal static string FK_ObjectParameters_Object {
            get {
                return ResourceManager.GetString("FK_ObjectParameters_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectParameters]  WITH CHECK ADD  CONSTRAINT [FK_ObjectParameters_Parameters] FOREIGN KEY([ParameterID])
        ///REFERENCES [dbo].[Parameters] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectParameters] CHECK CONSTRAINT [FK_ObjectParameters_Parameters].
        /// </summary>
        internal static string FK_ObjectParameters_Parameters {
            get {
                return ResourceManager.GetString("FK_ObjectParameters_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectParameters]  WITH CHECK ADD  CONSTRAINT [FK_ObjectParameters_Parent] FOREIGN KEY([ParentID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectParameters] CHECK CONSTRAINT [FK_ObjectParameters_Parent].
        /// </summary>
        internal static string FK_ObjectParameters_Parent {
            get {
                return ResourceManager.GetString("FK_ObjectParameters_Parent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectPermissions]  WITH CHECK ADD  CONSTRAINT [FK_ObjectPermissions_DetailType] FOREIGN KEY([DetailID])
        ///REFERENCES [dbo].[DetailTypes] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectPermissions] CHECK CONSTRAINT [FK_ObjectPermissions_DetailType].
        /// </summary>
        internal static string FK_ObjectPermissions_DetailType {
            get {
                return ResourceManager.GetString("FK_ObjectPermissions_DetailType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectPermissions]  WITH CHECK ADD  CONSTRAINT [FK_ObjectPermissions_Grantor] FOREIGN KEY([GrantorID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectPermissions] CHECK CONSTRAINT [FK_ObjectPermissions_Grantor].
        /// </summary>
        internal static string FK_ObjectPermissions_Grantor {
            get {
                return ResourceManager.GetString("FK_ObjectPermissions_Grantor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectPermissions]  WITH CHECK ADD  CONSTRAINT [FK_ObjectPermissions_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectPermissions] CHECK CONSTRAINT [FK_ObjectPermissions_Objects].
        /// </summary>
        internal static string FK_ObjectPermissions_Objects {
            get {
                return ResourceManager.GetString("FK_ObjectPermissions_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectPermissions]  WITH CHECK ADD  CONSTRAINT [FK_ObjectPermissions_PermissionTypes] FOREIGN KEY([PermissionTypeID])
        ///REFERENCES [dbo].[PermissionTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectPermissions] CHECK CONSTRAINT [FK_ObjectPermissions_PermissionTypes].
        /// </summary>
        internal static string FK_ObjectPermissions_PermissionTypes {
            get {
                return ResourceManager.GetString("FK_ObjectPermissions_PermissionTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectPermissions]  WITH CHECK ADD  CONSTRAINT [FK_ObjectPermissions_Principals] FOREIGN KEY([PrincipalID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[ObjectPermissions] CHECK CONSTRAINT [FK_ObjectPermissions_Principals].
        /// </summary>
        internal static string FK_ObjectPermissions_Principals {
            get {
                return ResourceManager.GetString("FK_ObjectPermissions_Principals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Objects]  WITH CHECK ADD  CONSTRAINT [FK_Objects_Creator] FOREIGN KEY([CreatorID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[Objects] CHECK CONSTRAINT [FK_Objects_Creator].
        /// </summary>
        internal static string FK_Objects_Creator {
            get {
                return ResourceManager.GetString("FK_Objects_Creator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Objects]  WITH CHECK ADD  CONSTRAINT [FK_Objects_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ALTER TABLE [dbo].[Objects] CHECK CONSTRAINT [FK_Objects_ObjectTypes].
        /// </summary>
        internal static string FK_Objects_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_Objects_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTask]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTask_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectTask] CHECK CONSTRAINT [FK_ObjectTask_Object].
        /// </summary>
        internal static string FK_ObjectTask_Object {
            get {
                return ResourceManager.GetString("FK_ObjectTask_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTask]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTask_Task] FOREIGN KEY([TaskID])
        ///REFERENCES [dbo].[Tasks] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectTask] CHECK CONSTRAINT [FK_ObjectTask_Task].
        /// </summary>
        internal static string FK_ObjectTask_Task {
            get {
                return ResourceManager.GetString("FK_ObjectTask_Task", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypeDetails]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypeDetails_DetailType] FOREIGN KEY([DetailTypeID])
        ///REFERENCES [dbo].[DetailTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectTypeDetails] CHECK CONSTRAINT [FK_ObjectTypeDetails_DetailType].
        /// </summary>
        internal static string FK_ObjectTypeDetails_DetailType {
            get {
                return ResourceManager.GetString("FK_ObjectTypeDetails_DetailType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypeDetails]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypeDetails_ObjectType] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectTypeDetails] CHECK CONSTRAINT [FK_ObjectTypeDetails_ObjectType].
        /// </summary>
        internal static string FK_ObjectTypeDetails_ObjectType {
            get {
                return ResourceManager.GetString("FK_ObjectTypeDetails_ObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypeRules]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypeRules_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectTypeRules] CHECK CONSTRAINT [FK_ObjectTypeRules_ObjectTypes].
        /// </summary>
        internal static string FK_ObjectTypeRules_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_ObjectTypeRules_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypeRules]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypeRules_PermissionRules] FOREIGN KEY([PermissionRuleID])
        ///REFERENCES [dbo].[PermissionRules] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectTypeRules] CHECK CONSTRAINT [FK_ObjectTypeRules_PermissionRules].
        /// </summary>
        internal static string FK_ObjectTypeRules_PermissionRules {
            get {
                return ResourceManager.GetString("FK_ObjectTypeRules_PermissionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypes]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypes_Icon] FOREIGN KEY([IconID])
        ///REFERENCES [dbo].[Icons] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectTypes] CHECK CONSTRAINT [FK_ObjectTypes_Icon].
        /// </summary>
        internal static string FK_ObjectTypes_Icon {
            get {
                return ResourceManager.GetString("FK_ObjectTypes_Icon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypes]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypes_SelectedIcon] FOREIGN KEY([SelectedIconID])
        ///REFERENCES [dbo].[Icons] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectTypes] CHECK CONSTRAINT [FK_ObjectTypes_SelectedIcon].
        /// </summary>
        internal static string FK_ObjectTypes_SelectedIcon {
            get {
                return ResourceManager.GetString("FK_ObjectTypes_SelectedIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypes]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypes_StateIcon] FOREIGN KEY([StateIconID])
        ///REFERENCES [dbo].[Icons] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[ObjectTypes] CHECK CONSTRAINT [FK_ObjectTypes_StateIcon].
        /// </summary>
        internal static string FK_ObjectTypes_StateIcon {
            get {
                return ResourceManager.GetString("FK_ObjectTypes_StateIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ObjectTypes]  WITH CHECK ADD  CONSTRAINT [FK_ObjectTypes_Tables] FOREIGN KEY([TableID])
        ///REFERENCES [dbo].[Tables] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ObjectTypes] CHECK CONSTRAINT [FK_ObjectTypes_Tables].
        /// </summary>
        internal static string FK_ObjectTypes_Tables {
            get {
                return ResourceManager.GetString("FK_ObjectTypes_Tables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ParameterItems]  WITH CHECK ADD  CONSTRAINT [FK_ParameterItems_Parameters] FOREIGN KEY([ParameterID])
        ///REFERENCES [dbo].[Parameters] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[ParameterItems] CHECK CONSTRAINT [FK_ParameterItems_Parameters].
        /// </summary>
        internal static string FK_ParameterItems_Parameters {
            get {
                return ResourceManager.GetString("FK_ParameterItems_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Parameters]  WITH CHECK ADD  CONSTRAINT [FK_Parameters_ParameterTypes] FOREIGN KEY([ParameterTypeID])
        ///REFERENCES [dbo].[ParameterTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[Parameters] CHECK CONSTRAINT [FK_Parameters_ParameterTypes].
        /// </summary>
        internal static string FK_Parameters_ParameterTypes {
            get {
                return ResourceManager.GetString("FK_Parameters_ParameterTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[PermissionTypes]  WITH CHECK ADD  CONSTRAINT [FK_PermissionTypes_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[PermissionTypes] CHECK CONSTRAINT [FK_PermissionTypes_ObjectTypes].
        /// </summary>
        internal static string FK_PermissionTypes_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_PermissionTypes_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[QueryParameters]  WITH CHECK ADD  CONSTRAINT [FK_QueryParameters_Employees] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[QueryParameters] CHECK CONSTRAINT [FK_QueryParameters_Employees].
        /// </summary>
        internal static string FK_QueryParameters_Employees {
            get {
                return ResourceManager.GetString("FK_QueryParameters_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[QueryParameters]  WITH CHECK ADD  CONSTRAINT [FK_QueryParameters_Queries] FOREIGN KEY([QueryID])
        ///REFERENCES [dbo].[Queries] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[QueryParameters] CHECK CONSTRAINT [FK_QueryParameters_Queries].
        /// </summary>
        internal static string FK_QueryParameters_Queries {
            get {
                return ResourceManager.GetString("FK_QueryParameters_Queries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Recipients]  WITH CHECK ADD  CONSTRAINT [FK_Recipients_Messages] FOREIGN KEY([MessageID])
        ///REFERENCES [dbo].[Messages] ([id])
        ///ALTER TABLE [dbo].[Recipients] CHECK CONSTRAINT [FK_Recipients_Messages].
        /// </summary>
        internal static string FK_Recipients_Messages {
            get {
                return ResourceManager.GetString("FK_Recipients_Messages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Recipients]  WITH CHECK ADD  CONSTRAINT [FK_Recipients_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[Recipients] CHECK CONSTRAINT [FK_Recipients_Objects].
        /// </summary>
        internal static string FK_Recipients_Objects {
            get {
                return ResourceManager.GetString("FK_Recipients_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RegistrationCards]  WITH CHECK ADD  CONSTRAINT [FK_RegistrationCards_Division] FOREIGN KEY([DivisionID])
        ///REFERENCES [dbo].[ObjectInternals] ([ObjectID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RegistrationCards] CHECK CONSTRAINT [FK_RegistrationCards_Division].
        /// </summary>
        internal static string FK_RegistrationCards_Division {
            get {
                return ResourceManager.GetString("FK_RegistrationCards_Division", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RegistrationCards]  WITH CHECK ADD  CONSTRAINT [FK_RegistrationCards_Employee] FOREIGN KEY([RegistratorID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RegistrationCards] CHECK CONSTRAINT [FK_RegistrationCards_Employee].
        /// </summary>
        internal static string FK_RegistrationCards_Employee {
            get {
                return ResourceManager.GetString("FK_RegistrationCards_Employee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RegistrationCards]  WITH CHECK ADD  CONSTRAINT [FK_RegistrationCards_measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RegistrationCards] CHECK CONSTRAINT [FK_RegistrationCards_measure].
        /// </summary>
        internal static string FK_RegistrationCards_measure {
            get {
                return ResourceManager.GetString("FK_RegistrationCards_measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RegistrationCards]  WITH CHECK ADD  CONSTRAINT [FK_RegistrationCards_nomenclatures] FOREIGN KEY([NomenclatureID])
        ///REFERENCES [dbo].[Nomenclatures] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RegistrationCards] CHECK CONSTRAINT [FK_RegistrationCards_nomenclatures].
        /// </summary>
        internal static string FK_RegistrationCards_nomenclatures {
            get {
                return ResourceManager.GetString("FK_RegistrationCards_nomenclatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RegistrationCards]  WITH CHECK ADD  CONSTRAINT [FK_RegistrationCards_Parties] FOREIGN KEY([BatchID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RegistrationCards] CHECK CONSTRAINT [FK_RegistrationCards_Parties].
        /// </summary>
        internal static string FK_RegistrationCards_Parties {
            get {
                return ResourceManager.GetString("FK_RegistrationCards_Parties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RegistrationCards]  WITH CHECK ADD  CONSTRAINT [FK_RegistrationCards_SerialNumber] FOREIGN KEY([SerialNumberID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RegistrationCards] CHECK CONSTRAINT [FK_RegistrationCards_SerialNumber].
        /// </summary>
        internal static string FK_RegistrationCards_SerialNumber {
            get {
                return ResourceManager.GetString("FK_RegistrationCards_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[ReportTemplates]  WITH CHECK ADD  CONSTRAINT [FK_ReportTemplates_UIForms] FOREIGN KEY([UIFormID])
        ///REFERENCES [dbo].[UIForms] ([ID])
        ///ALTER TABLE [dbo].[ReportTemplates] CHECK CONSTRAINT [FK_ReportTemplates_UIForms].
        /// </summary>
        internal static string FK_ReportTemplates_UIForms {
            get {
                return ResourceManager.GetString("FK_ReportTemplates_UIForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonCommandConfiguration]  WITH CHECK ADD  CONSTRAINT [FK_RibbonCommandConfiguration_RibbonCommands] FOREIGN KEY([RibbonCommandID])
        ///REFERENCES [dbo].[RibbonCommands] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[RibbonCommandConfiguration] CHECK CONSTRAINT [FK_RibbonCommandConfiguration_RibbonCommands].
        /// </summary>
        internal static string FK_RibbonCommandConfiguration_RibbonCommands {
            get {
                return ResourceManager.GetString("FK_RibbonCommandConfiguration_RibbonCommands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonCommandConfiguration]  WITH CHECK ADD  CONSTRAINT [FK_RibbonCommandConfiguration_RibbonTabGroupConfigurations] FOREIGN KEY([RibbonTabGroupConfigurationID])
        ///REFERENCES [dbo].[RibbonTabGroupConfigurations] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[RibbonCommandConfiguration] CHECK CONSTRAINT [FK_RibbonCommandConfiguration_RibbonTabGroupConfigurations].
        /// </summary>
        internal static string FK_RibbonCommandConfiguration_RibbonTabGroupConfigurations {
            get {
                return ResourceManager.GetString("FK_RibbonCommandConfiguration_RibbonTabGroupConfigurations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonCommands]  WITH CHECK ADD  CONSTRAINT [FK_RibbonCommands_CustomObjects] FOREIGN KEY([CustomObjectID])
        ///REFERENCES [dbo].[CustomObjects] ([ID])
        ///ALTER TABLE [dbo].[RibbonCommands] CHECK CONSTRAINT [FK_RibbonCommands_CustomObjects].
        /// </summary>
        internal static string FK_RibbonCommands_CustomObjects {
            get {
                return ResourceManager.GetString("FK_RibbonCommands_CustomObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonCommands]  WITH CHECK ADD  CONSTRAINT [FK_RibbonCommands_Forms] FOREIGN KEY([UIFormID])
        ///REFERENCES [dbo].[UIForms] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RibbonCommands] CHECK CONSTRAINT [FK_RibbonCommands_Forms].
        /// </summary>
        internal static string FK_RibbonCommands_Forms {
            get {
                return ResourceManager.GetString("FK_RibbonCommands_Forms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonCommands]  WITH CHECK ADD  CONSTRAINT [FK_RibbonCommands_Queries] FOREIGN KEY([QueryID])
        ///REFERENCES [dbo].[Queries] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[RibbonCommands] CHECK CONSTRAINT [FK_RibbonCommands_Queries].
        /// </summary>
        internal static string FK_RibbonCommands_Queries {
            get {
                return ResourceManager.GetString("FK_RibbonCommands_Queries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonTabConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_RibbonTabConfigurations_Configurations] FOREIGN KEY([ConfigurationID])
        ///REFERENCES [dbo].[Configurations] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[RibbonTabConfigurations] CHECK CONSTRAINT [FK_RibbonTabConfigurations_Configurations].
        /// </summary>
        internal static string FK_RibbonTabConfigurations_Configurations {
            get {
                return ResourceManager.GetString("FK_RibbonTabConfigurations_Configurations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonTabConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_RibbonTabConfigurations_RibbonTabs] FOREIGN KEY([RibbonTabID])
        ///REFERENCES [dbo].[RibbonTabs] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[RibbonTabConfigurations] CHECK CONSTRAINT [FK_RibbonTabConfigurations_RibbonTabs].
        /// </summary>
        internal static string FK_RibbonTabConfigurations_RibbonTabs {
            get {
                return ResourceManager.GetString("FK_RibbonTabConfigurations_RibbonTabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonTabGroupConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_RibbonTabGroupConfigurations_RibbonTabConfigurations] FOREIGN KEY([RibbonTabConfigurationID])
        ///REFERENCES [dbo].[RibbonTabConfigurations] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[RibbonTabGroupConfigurations] CHECK CONSTRAINT [FK_RibbonTabGroupConfigurations_RibbonTabConfigurations].
        /// </summary>
        internal static string FK_RibbonTabGroupConfigurations_RibbonTabConfigurations {
            get {
                return ResourceManager.GetString("FK_RibbonTabGroupConfigurations_RibbonTabConfigurations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonTabGroupConfigurations]  WITH CHECK ADD  CONSTRAINT [FK_RibbonTabGroupConfigurations_RibbonTabGroups] FOREIGN KEY([RibbonTabGroupID])
        ///REFERENCES [dbo].[RibbonTabGroups] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[RibbonTabGroupConfigurations] CHECK CONSTRAINT [FK_RibbonTabGroupConfigurations_RibbonTabGroups].
        /// </summary>
        internal static string FK_RibbonTabGroupConfigurations_RibbonTabGroups {
            get {
                return ResourceManager.GetString("FK_RibbonTabGroupConfigurations_RibbonTabGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[RibbonTabGroups]  WITH CHECK ADD  CONSTRAINT [FK_RibbonTabGroups_RibbonTabs] FOREIGN KEY([RibbonTabID])
        ///REFERENCES [dbo].[RibbonTabs] ([ID])
        ///ALTER TABLE [dbo].[RibbonTabGroups] CHECK CONSTRAINT [FK_RibbonTabGroups_RibbonTabs].
        /// </summary>
        internal static string FK_RibbonTabGroups_RibbonTabs {
            get {
                return ResourceManager.GetString("FK_RibbonTabGroups_RibbonTabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Script_CustomizeFormsUI_MacroID]  WITH CHECK ADD  CONSTRAINT [FK_Script_CustomizeFormsUI_MacroID_Script_Macros_ID] FOREIGN KEY([MacroID])
        ///REFERENCES [dbo].[Script_Macros] ([ID])
        ///ALTER TABLE [dbo].[Script_CustomizeFormsUI_MacroID] CHECK CONSTRAINT [FK_Script_CustomizeFormsUI_MacroID_Script_Macros_ID].
        /// </summary>
        internal static string FK_Script_CustomizeFormsUI_MacroID_Script_Macros_ID {
            get {
                return ResourceManager.GetString("FK_Script_CustomizeFormsUI_MacroID_Script_Macros_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Script_EventsUI_Macro]  WITH CHECK ADD  CONSTRAINT [FK_Script_EventsUI_Macro] FOREIGN KEY([MacroID])
        ///REFERENCES [dbo].[Script_Macros] ([ID])
        ///ALTER TABLE [dbo].[Script_EventsUI_Macro] CHECK CONSTRAINT [FK_Script_EventsUI_Macro].
        /// </summary>
        internal static string FK_Script_EventsUI_Macro {
            get {
                return ResourceManager.GetString("FK_Script_EventsUI_Macro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Sessions]  WITH CHECK ADD  CONSTRAINT [FK_Sessions_Applications] FOREIGN KEY([ApplicationID])
        ///REFERENCES [dbo].[Applications] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Sessions] CHECK CONSTRAINT [FK_Sessions_Applications].
        /// </summary>
        internal static string FK_Sessions_Applications {
            get {
                return ResourceManager.GetString("FK_Sessions_Applications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Sessions]  WITH CHECK ADD  CONSTRAINT [FK_Sessions_Employees] FOREIGN KEY([EmployeeID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ALTER TABLE [dbo].[Sessions] CHECK CONSTRAINT [FK_Sessions_Employees].
        /// </summary>
        internal static string FK_Sessions_Employees {
            get {
                return ResourceManager.GetString("FK_Sessions_Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Signatures]  WITH CHECK ADD  CONSTRAINT [FK_Signatures_Division] FOREIGN KEY([ParentID])
        ///REFERENCES [dbo].[ObjectInternals] ([ObjectID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Signatures] CHECK CONSTRAINT [FK_Signatures_Division].
        /// </summary>
        internal static string FK_Signatures_Division {
            get {
                return ResourceManager.GetString("FK_Signatures_Division", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Signatures]  WITH CHECK ADD  CONSTRAINT [FK_Signatures_Employee] FOREIGN KEY([AssignedID])
        ///REFERENCES [dbo].[Employees] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Signatures] CHECK CONSTRAINT [FK_Signatures_Employee].
        /// </summary>
        internal static string FK_Signatures_Employee {
            get {
                return ResourceManager.GetString("FK_Signatures_Employee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Signatures]  WITH CHECK ADD  CONSTRAINT [FK_Signatures_Owner] FOREIGN KEY([OwnerID])
        ///REFERENCES [dbo].[ObjectInternals] ([ObjectID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Signatures] CHECK CONSTRAINT [FK_Signatures_Owner].
        /// </summary>
        internal static string FK_Signatures_Owner {
            get {
                return ResourceManager.GetString("FK_Signatures_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Signatures]  WITH CHECK ADD  CONSTRAINT [FK_Signatures_Role] FOREIGN KEY([Role])
        ///REFERENCES [dbo].[Roles] ([ID])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Signatures] CHECK CONSTRAINT [FK_Signatures_Role].
        /// </summary>
        internal static string FK_Signatures_Role {
            get {
                return ResourceManager.GetString("FK_Signatures_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FOREIGN KEY  .
        /// </summary>
        internal static string FK_Staff_Division {
            get {
                return ResourceManager.GetString("FK_Staff_Division", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FOREIGN KEY  .
        /// </summary>
        internal static string FK_Staff_Role {
            get {
                return ResourceManager.GetString("FK_Staff_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Steps]  WITH CHECK ADD  CONSTRAINT [FK_Steps_Component] FOREIGN KEY([ComponentID])
        ///REFERENCES [dbo].[Components] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Steps] CHECK CONSTRAINT [FK_Steps_Component].
        /// </summary>
        internal static string FK_Steps_Component {
            get {
                return ResourceManager.GetString("FK_Steps_Component", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Steps]  WITH CHECK ADD  CONSTRAINT [FK_Steps_Measure] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Steps] CHECK CONSTRAINT [FK_Steps_Measure].
        /// </summary>
        internal static string FK_Steps_Measure {
            get {
                return ResourceManager.GetString("FK_Steps_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Steps]  WITH CHECK ADD  CONSTRAINT [FK_Steps_NomenclatureBatch] FOREIGN KEY([NomenclatureBatchParentID])
        ///REFERENCES [dbo].[NomenclaturesParties] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Steps] CHECK CONSTRAINT [FK_Steps_NomenclatureBatch].
        /// </summary>
        internal static string FK_Steps_NomenclatureBatch {
            get {
                return ResourceManager.GetString("FK_Steps_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Steps]  WITH CHECK ADD  CONSTRAINT [FK_Steps_SerialNumber] FOREIGN KEY([SerialNumberParentID])
        ///REFERENCES [dbo].[NomenclaturesSerialNumber] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Steps] CHECK CONSTRAINT [FK_Steps_SerialNumber].
        /// </summary>
        internal static string FK_Steps_SerialNumber {
            get {
                return ResourceManager.GetString("FK_Steps_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Steps]  WITH CHECK ADD  CONSTRAINT [FK_Steps_Task] FOREIGN KEY([TaskParentID])
        ///REFERENCES [dbo].[Tasks] ([ID])
        ///ALTER TABLE [dbo].[Steps] CHECK CONSTRAINT [FK_Steps_Task].
        /// </summary>
        internal static string FK_Steps_Task {
            get {
                return ResourceManager.GetString("FK_Steps_Task", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Tables]  WITH CHECK ADD  CONSTRAINT [FK_Tables_BaseTable] FOREIGN KEY([BaseTableID])
        ///REFERENCES [dbo].[Tables] ([ID])
        ///ALTER TABLE [dbo].[Tables] CHECK CONSTRAINT [FK_Tables_BaseTable].
        /// </summary>
        internal static string FK_Tables_BaseTable {
            get {
                return ResourceManager.GetString("FK_Tables_BaseTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Task]  WITH CHECK ADD  CONSTRAINT [FK_Task_LinkType] FOREIGN KEY([LinkType])
        ///REFERENCES [dbo].[LinkTypes] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Task] CHECK CONSTRAINT [FK_Task_LinkType].
        /// </summary>
        internal static string FK_Task_LinkType {
            get {
                return ResourceManager.GetString("FK_Task_LinkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Task]  WITH CHECK ADD  CONSTRAINT [FK_Task_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Task] CHECK CONSTRAINT [FK_Task_Object].
        /// </summary>
        internal static string FK_Task_Object {
            get {
                return ResourceManager.GetString("FK_Task_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Task]  WITH CHECK ADD  CONSTRAINT [FK_Task_State] FOREIGN KEY([StateTask])
        ///REFERENCES [dbo].[WorkflowState] ([id])
        ///ON DELETE SET NULL
        ///ALTER TABLE [dbo].[Task] CHECK CONSTRAINT [FK_Task_State].
        /// </summary>
        internal static string FK_Task_State {
            get {
                return ResourceManager.GetString("FK_Task_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TemplateQueries]  WITH CHECK ADD  CONSTRAINT [FK_TemplateQueries_Queries] FOREIGN KEY([QueryID])
        ///REFERENCES [dbo].[Queries] ([ID])
        ///ALTER TABLE [dbo].[TemplateQueries] CHECK CONSTRAINT [FK_TemplateQueries_Queries].
        /// </summary>
        internal static string FK_TemplateQueries_Queries {
            get {
                return ResourceManager.GetString("FK_TemplateQueries_Queries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TemplateQueries]  WITH CHECK ADD  CONSTRAINT [FK_TemplateQueries_Templates] FOREIGN KEY([TemplateID])
        ///REFERENCES [dbo].[ReportTemplates] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[TemplateQueries] CHECK CONSTRAINT [FK_TemplateQueries_Templates].
        /// </summary>
        internal static string FK_TemplateQueries_Templates {
            get {
                return ResourceManager.GetString("FK_TemplateQueries_Templates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TranslationCoefficient]  WITH CHECK ADD  CONSTRAINT [FK_TranslationCoefficient_measure_id] FOREIGN KEY([MeasureID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ALTER TABLE [dbo].[TranslationCoefficient] CHECK CONSTRAINT [FK_TranslationCoefficient_measure_id].
        /// </summary>
        internal static string FK_TranslationCoefficient_measure_id {
            get {
                return ResourceManager.GetString("FK_TranslationCoefficient_measure_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TranslationCoefficient]  WITH CHECK ADD  CONSTRAINT [FK_TranslationCoefficient_measure_to] FOREIGN KEY([MeasureToID])
        ///REFERENCES [dbo].[Measure] ([id])
        ///ALTER TABLE [dbo].[TranslationCoefficient] CHECK CONSTRAINT [FK_TranslationCoefficient_measure_to].
        /// </summary>
        internal static string FK_TranslationCoefficient_measure_to {
            get {
                return ResourceManager.GetString("FK_TranslationCoefficient_measure_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TranslationCoefficient]  WITH CHECK ADD  CONSTRAINT [FK_TranslationCoefficient_Object] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ALTER TABLE [dbo].[TranslationCoefficient] CHECK CONSTRAINT [FK_TranslationCoefficient_Object].
        /// </summary>
        internal static string FK_TranslationCoefficient_Object {
            get {
                return ResourceManager.GetString("FK_TranslationCoefficient_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TreeObjects]  WITH CHECK ADD  CONSTRAINT [FK_TreeObjects_Objects] FOREIGN KEY([ObjectID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[TreeObjects] CHECK CONSTRAINT [FK_TreeObjects_Objects].
        /// </summary>
        internal static string FK_TreeObjects_Objects {
            get {
                return ResourceManager.GetString("FK_TreeObjects_Objects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TreeObjects]  WITH CHECK ADD  CONSTRAINT [FK_TreeObjects_ObjectTypes] FOREIGN KEY([ObjectTypeID])
        ///REFERENCES [dbo].[ObjectTypes] ([ID])
        ///ALTER TABLE [dbo].[TreeObjects] CHECK CONSTRAINT [FK_TreeObjects_ObjectTypes].
        /// </summary>
        internal static string FK_TreeObjects_ObjectTypes {
            get {
                return ResourceManager.GetString("FK_TreeObjects_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[TreeObjects]  WITH CHECK ADD  CONSTRAINT [FK_TreeObjects_Parents] FOREIGN KEY([ParentID])
        ///REFERENCES [dbo].[Objects] ([id])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[TreeObjects] CHECK CONSTRAINT [FK_TreeObjects_Parents].
        /// </summary>
        internal static string FK_TreeObjects_Parents {
            get {
                return ResourceManager.GetString("FK_TreeObjects_Parents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[Turnover]  WITH CHECK ADD  CONSTRAINT [FK_Turnover_RegCards] FOREIGN KEY([RegistrationCardID])
        ///REFERENCES [dbo].[RegistrationCards] ([id])
        ///ALTER TABLE [dbo].[Turnover] CHECK CONSTRAINT [FK_Turnover_RegCards].
        /// </summary>
        internal static string FK_Turnover_RegCards {
            get {
                return ResourceManager.GetString("FK_Turnover_RegCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALTER TABLE [dbo].[UI_ExtViewers]  WITH CHECK ADD  CONSTRAINT [FK_UI_ExtViewers_Extension] FOREIGN KEY([ExtensionID])
        ///REFERENCES [dbo].[Extensions] ([ID])
        ///ON DELETE CASCADE
        ///ALTER TABLE [dbo].[UI_ExtViewers] CHECK CONSTRAINT [FK_UI_ExtViewers_Extension].
        /// </summary>
        internal static string FK_UI_ExtViewers_Extension {
            get {
                return ResourceManager.GetString("FK_UI_ExtViewers_Extension", resourceCulture);
            }
        }
    }
}
