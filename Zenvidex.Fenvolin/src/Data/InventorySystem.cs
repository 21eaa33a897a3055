/*
 * Builds filtered list objects for the inventory accounting subsystem and resolves a few ids
 * through SQL queries. Each public factory method follows the same path. It checks the type of the
 * incoming id through Application.General. On a mismatch it returns null. Otherwise it creates a
 * fresh list, calls SetCreateParams with the Application, writes the id into one named Params
 * entry and returns the list. The explicit IInventorySystem members convert object arguments with
 * Converter.ToLongInt and hand them to these methods. The internal static helpers run resource SQL
 * through application.SqlQuery and throw BaseObjectListException when no usable row comes back.
 */
using System;
using System.Collections.ObjectModel;
using Zenvidex.Fenvolin.Tools;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

namespace Zenvidex.Fenvolin.Data
{
  /// <summary>
  /// Holds no fields of its own: every method builds and returns a new list object per call, so the
  /// only state shared between calls is the Application passed to the base Subsystem constructor.
  /// Callers own the returned list and may add further Params entries, as SupplierAccSpecByCalcSpec
  /// does with the list it gets from SupplierAccountingSpecifications.
  /// </summary>
  [ComVisible(false)]
  public sealed class InventorySystem : Subsystem, IInventorySystem
  {
    /// <summary>
    /// Warehouse types, as GetWarehouseType returns them: an employee (cost-responsible thing) or a division.
    /// </summary>
    internal const string WarehouseTypeCostResponsibleThing = ViewDefinitions.MainVIEWSid;
    internal const string WarehouseTypeDivision = ViewDefinitions.Divisions1IAABStructureAllSid;

    /// <summary>The parameters the dependent lists take their owner's ID under, and the lists linked to a component collection the collection's ID.</summary>
    private static class Owner { public const string Name = "OwnerID"; }
    private static class Collection { public const string Name = "CollectionID"; }



    /// <summary>
    /// Создает подсистему учета в разрезе товаров.
    /// </summary>
    /// <param name="app">Приложение.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public InventorySystem(Application app) : base(app)
    {
    }

    #region Объекты подсистемы
    
    #region Документы
    
    /// <summary>
    /// Документы подсистемы учета в разрезе товаров.
    /// </summary>
    /// <param name="folderId">Идентификатор папки на клиенте или NULL.</param>
    /// <param name="catalogOptions">Значения при создании параметров для свойства BaseCatalog.</param>
    /// <returns>Указанный или новый список дочерних документов подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CalculatedDocuments CalculatedDocuments(long folderId, CatalogOptions catalogOptions)
    {
      // SetObjectCatalogParams receives the folder id, the catalog options and a fresh list, and
      // its result is converted with the as operator. If it returns an object of another type, the
      // caller gets null rather than an exception. Unlike the id-filtered methods below, folderId
      // gets no type check here.
      return SetObjectCatalogParams(folderId, catalogOptions, new CalculatedDocuments()) as CalculatedDocuments;
    }

    /// <summary>
    /// Документы подсистемы учета в разрезе товаров с указанным складом.
    /// </summary>
    /// <param name="warehouseId">Идентификатор склада.</param>
    /// <returns>Список дочерних документов подсистемы учета в разрезе товаров с указанным складом или NULL, 
    /// если идентификатор объекта не является идентификатором сотрудника, подразделения или склада.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CalculatedDocuments CalculatedDocumentsByWarehouse(long warehouseId)
    {
      // Null is returned only when the id passes neither test, so an id of type Employees or of
      // type Divisions is accepted. For example, a Divisions id fails the first test, making the
      // first operand true, but passes the second, making the second operand false. The whole
      // condition is then false and the list is built.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(warehouseId, (long)(SystemObjectTypes.Employees)) &&
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(warehouseId, (long)(SystemObjectTypes.Divisions)))
        return null;
      
      // The local variable shares its name with its type and with this method. C# still resolves
      // new CalculatedDocuments() to the type, but renaming one of them needs care so that the
      // other meaning is not captured.
      CalculatedDocuments CalculatedDocuments = new CalculatedDocuments();
      // SetCreateParams runs before any Params entry is written. Every factory method in this
      // class keeps that order: create the list, bind it to the Application, then set the filter
      // value.
      CalculatedDocuments.SetCreateParams(this.Application, null);
      // Exactly one filter entry is set, keyed by OrgStructureFolder.Name. The same key is used by
      // AccountingDocumentsByWarehouse and by both RegistrationCards overloads that take a
      // warehouse or org-structure id.
      CalculatedDocuments.Params[OrgStructureFolder.Name].AsLongInt = warehouseId;
      
      return CalculatedDocuments;
    }

    /// <summary>
    /// Документы подсистемы учета в разрезе товаров, зарегистрированные в указанном регистре.
    /// </summary>
    /// <param name="objectId">Идентификатор регистра накопления.</param>
    /// <returns>Документы подсистемы учета в разрезе товаров, зарегистрированные в указанном регистре 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BaseCalculatedDocuments BaseCalculatedDocuments(long objectId)
    {
      // Only ids that pass the BaseRegisters test reach the list. Any other id yields null before
      // an object is created, so callers must check the result before use.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(objectId, (long)(SystemObjectTypes.RegistrationCards)))
        return null;
      
      BaseCalculatedDocuments BaseCalculatedDocuments = new BaseCalculatedDocuments();
      BaseCalculatedDocuments.SetCreateParams(this.Application, null);
      // The register id goes under the BaseObject.Name key. DependentCalculatedDocuments applies
      // the same BaseRegisters test but writes its id under Owner.Name into a different list type.
      BaseCalculatedDocuments.Params[BaseObject.Name].AsLongInt = objectId;
      
      return BaseCalculatedDocuments;
    }

    /// <summary>
    /// Документы подсистемы учета в разрезе товаров, зависящие от указанного, и ссылающиеся на его таблицы.
    /// </summary>
    /// <param name="ownerId">Идентификатор владельца зависимости.</param>
    /// <returns>Документы подсистемы учета в разрезе товаров, зависящие от указанного,
    /// и ссылающиеся на его таблицы или NULL, 
    /// если идентификатор объекта не является идентификатором регистра накопления.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DependentCalculatedDocuments DependentCalculatedDocuments(long ownerId)
    {
      // Same BaseRegisters test as BaseCalculatedDocuments. The two methods differ only in the
      // list type they create and in the Params key they fill.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(ownerId, (long)(SystemObjectTypes.RegistrationCards)))
        return null;
      
      DependentCalculatedDocuments Documents = new DependentCalculatedDocuments();
      Documents.SetCreateParams(this.Application, null);
      // The owner id is stored under Owner.Name, and no other filter entry is set on this list.
      Documents.Params[Owner.Name].AsLongInt = ownerId;
      
      return Documents;
    }

    /// <summary>
    /// Документы учетной политики подсистемы учета в разрезе товаров.
    /// </summary>
    /// <param name="folderId">Идентификатор папки на клиенте или NULL.</param>
    /// <param name="catalogOptions">Значения при создании параметров для свойства BaseCatalog.</param>
    /// <returns>Указанный или новый список дочерних документов учетной политики подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountingDocuments AccountingDocuments(long folderId, CatalogOptions catalogOptions)
    {
      // Mirrors CalculatedDocuments(long, CatalogOptions) with an AccountingDocuments list. The as
      // operator again gives null if SetObjectCatalogParams returns another type.
      return SetObjectCatalogParams(folderId, catalogOptions, new AccountingDocuments()) as AccountingDocuments;
    }

    /// <summary>
    /// Документы учетной политики подсистемы учета в разрезе товаров с указанным складом.
    /// </summary>
    /// <param name="warehouseId">Идентификатор склада или подразделения.</param>
    /// <returns>Список дочерних документов учетной политики подсистемы учета в разрезе товаров с указанным складом 
    /// или NULL, если идентификатор объекта не является идентификатором сотрудника, подразделения или склада.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountingDocuments AccountingDocumentsByWarehouse(long warehouseId)
    {
      // The same two-type test as CalculatedDocumentsByWarehouse: an id of type Employees or
      // Divisions passes, and anything else returns null.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(warehouseId, (long)(SystemObjectTypes.Employees)) &&
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(warehouseId, (long)(SystemObjectTypes.Divisions)))
        return null;
      
      AccountingDocuments AccountingDocuments = new AccountingDocuments();
      AccountingDocuments.SetCreateParams(this.Application, null);
      // The warehouse id is stored under OrgStructureFolder.Name, so this list and the
      // CalculatedDocuments list built from the same id are filtered by the same key.
      AccountingDocuments.Params[OrgStructureFolder.Name].AsLongInt = warehouseId;
      
      return AccountingDocuments;
    }

    /// <summary>
    /// Под зависимые документы учетной политики подсистемы учета в разрезе товаров, зарегистрированные в указанном регистре.
    /// </summary>
    /// <param name="objectId">Идентификатор регистра накопления.</param>
    /// <returns>Под зависимые документы учетной политики подсистемы учета в разрезе товаров, зарегистрированные в указанном регистре 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BaseAccountingDocuments BaseAccountingDocuments(long objectId)
    {
      // Null for any id failing the BaseRegisters test. The list is only built after the test
      // passes.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(objectId, (long)(SystemObjectTypes.RegistrationCards)))
        return null;

      BaseAccountingDocuments BaseAccountingDocuments = new BaseAccountingDocuments();
      BaseAccountingDocuments.SetCreateParams(this.Application, null);
      // Stored under BaseObject.Name, matching BaseCalculatedDocuments but on a
      // BaseAccountingDocuments list.
      BaseAccountingDocuments.Params[BaseObject.Name].AsLongInt = objectId;
      
      return BaseAccountingDocuments;
    }

    /// <summary>
    /// Под зависимые документы учетной политики подсистемы учета в разрезе товаров, зависящие от указанного, и ссылающиеся на его таблицы.
    /// </summary>
    /// <param name="ownerId">Идентификатор владельца зависимости.</param>
    /// <returns>Под зависимые документы учетной политики подсистемы учета в разрезе товаров, зависящие от указанного, и ссылающиеся на его таблицы 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DependentAccountingDocuments DependentAccountingDocuments(long ownerId)
    {
      // The id is tested against BaseRegisters even though the parameter is named as an owner. Ids
      // of other types return null.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(ownerId, (long)(SystemObjectTypes.RegistrationCards)))
        return null;
      
      DependentAccountingDocuments Documents = new DependentAccountingDocuments();
      Documents.SetCreateParams(this.Application, null);
      // The owner id fills Owner.Name on a DependentAccountingDocuments list. A new list is
      // created on each call.
      Documents.Params[Owner.Name].AsLongInt = ownerId;
      
      return Documents;
    }
    
    #endregion
    
    #region Спецификации
    
    /// <summary>
    /// Расчетная спецификация подсистемы учета в разрезе товаров.
    /// </summary>
    /// <param name="calculatedDocumentId">Идентификатор расчетного документа.</param>
    /// <returns>Указанная или новая расчетная спецификация для расчетного документа подсистемы учета в разрезе товаров 
    /// или NULL, если идентификатор объекта не является идентификатором расчетного документа.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CalculatedSpecification CalculatedSpecifications(long calculatedDocumentId)
    {
      // Accepts only ids passing the CalculatedDocuments test. The result is a
      // CalculatedSpecification list filtered by that document.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(calculatedDocumentId, (long)(SystemObjectTypes.CalculatedDocuments)))
        return null;
      
      CalculatedSpecification CalculatedSpecification = new CalculatedSpecification();
      CalculatedSpecification.SetCreateParams(this.Application, null);
      // The document id goes under CalculatedDocument.Name. CalcSpecByAccSpec builds the same list
      // type but fills AccountingSpecification.Name instead, so the two lists select by different
      // keys.
      CalculatedSpecification.Params[CalculatedDocument.Name].AsLongInt = calculatedDocumentId;
      
      return CalculatedSpecification;
    }
    
    /// <summary>
    /// Спецификации-расчетные для спецификаций-учетных поставщиков с определенным документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <returns>Список расчетных спецификаций для спецификаций-учетных поставщиков с определенным документом учетной политики или NULL, 
    /// если идентификатор объекта не является идентификатором документа учетной политки учета в подсистеме учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SupplierAccountingSpecification SupplierAccountingSpecifications(long accountingDocumentId)
    {
      // Requires an id passing the AccountingDocuments test. SupplierAccSpecByCalcSpec calls this
      // method after repeating the same test.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingDocumentId, (long)(SystemObjectTypes.AccountingDocuments)))
        return null;
      
      SupplierAccountingSpecification SupplierAccountingSpecification = new SupplierAccountingSpecification();
      SupplierAccountingSpecification.SetCreateParams(this.Application, null);
      // Only the AccountingDocument.Name entry is set here. Callers that need a narrower selection
      // add more Params entries to the returned list.
      SupplierAccountingSpecification.Params[AccountingDocument.Name].AsLongInt = accountingDocumentId;
      
      return SupplierAccountingSpecification;
    }
    
    /// <summary>
    /// Спецификации-расчетные для спецификаций-учетных потребителей с определенным документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <returns>Список расчетных спецификаций для спецификаций-учетных потребителей с определенным документом учетной политики или NULL, 
    /// если идентификатор объекта не является идентификатором документа учетной политки учета в подсистеме учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ConsumerAccountingSpecification ConsumerAccountingSpecifications(long accountingDocumentId)
    {
      // Same AccountingDocuments test as the supplier variant. The two methods differ only in the
      // list type returned.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingDocumentId, (long)(SystemObjectTypes.AccountingDocuments)))
        return null;
      
      ConsumerAccountingSpecification ConsumerAccountingSpecification = new ConsumerAccountingSpecification();
      ConsumerAccountingSpecification.SetCreateParams(this.Application, null);
      // Fills AccountingDocument.Name on a ConsumerAccountingSpecification list.
      // ConsumerAccSpecByCalcSpec relies on this entry already being set when it adds its own.
      ConsumerAccountingSpecification.Params[AccountingDocument.Name].AsLongInt = accountingDocumentId;  
      
      return ConsumerAccountingSpecification;
    }
    
    /// <summary>
    /// Расчетная спецификация для спецификации-учетного поставщика или спецификации-учетного потребителя.
    /// </summary>
    /// <param name="accountingSpecificationId">Идентификатор учетной спецификации.</param>
    /// <returns>Расчетная спецификация для учетной спецификации 
    /// или NULL, если идентификатор объекта не является идентификатором учетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CalculatedSpecification CalcSpecByAccSpec(long accountingSpecificationId)
    {
      // An id passing either the SupplierAccountingSpecification or the
      // ConsumerAccountingSpecification test is accepted. Null is returned only when both tests
      // fail.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingSpecificationId, (long)(SystemObjectTypes.SupplierAccountingSpecification)) &&
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingSpecificationId, (long)(SystemObjectTypes.ConsumerAccountingSpecification)))
        return null;
      
      CalculatedSpecification CalculatedSpecification = new CalculatedSpecification();
      CalculatedSpecification.SetCreateParams(this.Application, null);
      // The accounting specification id is written under AccountingSpecification.Name. The same
      // key is used by AccountingResourceConsumptions for its journal.
      CalculatedSpecification.Params[AccountingSpecification.Name].AsLongInt = accountingSpecificationId;
      
      return CalculatedSpecification;
    }
    
    /// <summary>
    /// Спецификации-поставщика c определенной расчетной спецификацией и документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <param name="calculatedSpecificationId">Идентификатор расчетной спецификации подсистемы учета в разрезе товаров.</param>
    /// <returns>Список спецификаций-поставщика c определенной расчетной спецификацией и документом учетной политики 
    /// или NULL, если идентификаторы объектов не являются идентификаторами документа учетной политики 
    /// подсистемы учета в разрезе товаров и расчетной спецификации подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SupplierAccountingSpecification SupplierAccSpecByCalcSpec(long calculatedSpecificationId, long accountingDocumentId)
    {
      // The operands are joined by ||, so both ids must pass their own test. For example, a valid
      // calculated specification id paired with an id that fails the AccountingDocuments test
      // returns null.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(calculatedSpecificationId, (long)(SystemObjectTypes.CalculatedSpecification)) ||
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingDocumentId, (long)(SystemObjectTypes.AccountingDocuments)))
        return null;
      
      // The accounting document id has already passed the same AccountingDocuments test that
      // SupplierAccountingSpecifications applies. The list it returns therefore carries the
      // AccountingDocument.Name filter before the next line adds a second one.
      SupplierAccountingSpecification SupplierAccountingSpecification = this.SupplierAccountingSpecifications(accountingDocumentId);
      
      // Adds the CalculatedSpecification.Name entry to the list from
      // SupplierAccountingSpecifications. The result is filtered by both the accounting document
      // and the calculated specification.
      SupplierAccountingSpecification.Params[CalculatedSpecification.Name].AsLongInt = calculatedSpecificationId;
      
      return SupplierAccountingSpecification;
    }
    
    /// <summary>
    /// Спецификации-потребителя c определенной расчетной спецификацией и документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <param name="calculatedSpecificationId">Идентификатор расчетной спецификации подсистемы учета в разрезе товаров.</param>
    /// <returns>Список спецификаций-потребителя c определенной расчетной спецификацией и документом учетной политики 
    /// или NULL, если идентификаторы объектов не являются идентификаторами документа учетной политики подсистемы учета в разрезе товаров и расчетной спецификации
    /// подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ConsumerAccountingSpecification ConsumerAccSpecByCalcSpec(long calculatedSpecificationId, long accountingDocumentId)
    {
      // Both ids must pass their tests, since failing either makes the || condition true and
      // returns null.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(calculatedSpecificationId, (long)(SystemObjectTypes.CalculatedSpecification)) ||
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingDocumentId, (long)(SystemObjectTypes.AccountingDocuments)))
        return null;
      
      // Reuses ConsumerAccountingSpecifications, which applies the AccountingDocuments test
      // already passed above and sets the AccountingDocument.Name filter.
      ConsumerAccountingSpecification ConsumerAccountingSpecification = this.ConsumerAccountingSpecifications(accountingDocumentId);
      
      // Narrows the consumer list further by the calculated specification id. Params now holds two
      // entries.
      ConsumerAccountingSpecification.Params[CalculatedSpecification.Name].AsLongInt = calculatedSpecificationId;
      
      return ConsumerAccountingSpecification;
    }
        
    #endregion
    
    #region Движения материалов
    
    /// <summary>
    /// Карточки учета материалов.
    /// </summary>
    /// <param name="folderId">Идентификатор папки на клиенте или NULL.</param>
    /// <param name="catalogOptions">Значения при создании параметров для свойства BaseCatalog.</param>
    /// <returns>Указанный или новый список дочерних регистрационных карточек подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RegistrationCards RegistrationCards(long folderId, CatalogOptions catalogOptions)
    {
      // Uses a direct cast rather than as. If SetObjectCatalogParams returned another type, this
      // would throw InvalidCastException, whereas the CalculatedDocuments and AccountingDocuments
      // variants return null.
      return (RegistrationCards)SetObjectCatalogParams(folderId, catalogOptions, new RegistrationCards());
    }
    
    /// <summary>
    /// Карточки учета материалов с указанной номенклатурой и складом.
    /// </summary>
    /// <param name="nomenclatureId">Идентификатор номенклатуры.</param>
    /// <param name="warehouseId">Идентификатор склада или подразделения.</param>
    /// <returns>Список дочерних регистрационных карточек подсистемы учета в разрезе товаров с указанной номенклатурой и складом 
    /// или NULL, если ни один из идентификаторов не является идентификатором номенклатуры, сотрудника или подразделения.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RegistrationCards RegistrationCards(long nomenclatureId, long warehouseId)
    {
      // The three tests are joined by &&, so null comes back only when all of them fail. For
      // example, an id that fails the NomenclatureTree test paired with a Divisions id as
      // warehouseId makes the last two operands disagree. The condition is then false and both ids
      // are written.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(nomenclatureId, (long)(SystemObjectTypes.Nomenclature)) &&
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(warehouseId, (long)(SystemObjectTypes.Divisions)) &&
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(warehouseId, (long)(SystemObjectTypes.Employees)))
        return null;
      
      RegistrationCards RegistrationCards = new RegistrationCards();
      RegistrationCards.SetCreateParams(this.Application, null);
      // Both entries are written whatever the outcome of the individual tests above.
      // nomenclatureId goes under ResourceMaterial.Name.
      RegistrationCards.Params[ResourceMaterial.Name].AsLongInt = nomenclatureId;
      // The warehouse id shares the OrgStructureFolder.Name key used by the warehouse-filtered
      // document lists.
      RegistrationCards.Params[OrgStructureFolder.Name].AsLongInt = warehouseId;
      
      return RegistrationCards;
    }

    /// <summary>
    /// Карточки учета материалов с определенной номенклатурой, складом, серийным номером или партией.
    /// </summary>
    /// <param name="objectId">Идентификатор номенклатуры, склада, серийного номера или партии.</param>
    /// <returns>Список дочерних регистрационных карточек подсистемы учета в разрезе товаров с указанным объектом 
    /// или NULL, если идентификатор объекта не является идентификатором номенклатуры, склада, серийного номера или партии.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RegistrationCards RegistrationCards(long objectId)
    {
      // Zero and negative ids are rejected before any lookup, so RegistrationCards(0) returns null
      // without querying the object type.
      if (objectId <= 0)
        return null;
      
      // The as operator on a freshly created RegistrationCards does not change the value. The list
      // is created and bound before the object type is known, so an unmatched type discards it.
      var registrationCards = new RegistrationCards();
      registrationCards.SetCreateParams(this.Application, null);
      // Looks up the exact object type of the id. Unlike the other methods, no
      // IsInstanceOfObjectTypeOrNewObject test is used; the result is compared against constants
      // in the switch below.
      var objectType = Application.General.GetObjectTypeByObjectId(objectId);
      
      // Each accepted type maps to exactly one Params key. For example, an id whose type is
      // SerialNumbers fills only SerialNumber.Name, and the other three keys stay unset.
      switch(objectType)
      {
        case (long)SystemObjectTypes.Nomenclature:
          registrationCards.Params[ResourceMaterial.Name].AsLongInt = objectId;
          break;
        case (long)SystemObjectTypes.Employees:
        // Employees and Divisions share one branch and both fill OrgStructureFolder.Name, matching
        // the two-argument overload.
        case (long)SystemObjectTypes.Divisions:
          registrationCards.Params[OrgStructureFolder.Name].AsLongInt = objectId;
          break;
        case (long)SystemObjectTypes.SerialNumbers:
          registrationCards.Params[SerialNumber.Name].AsLongInt = objectId;
          break;
        case (long)SystemObjectTypes.NomenclatureBatches:
          registrationCards.Params[NomenclatureBatch.Name].AsLongInt = objectId;
          break;
        // Any other type, including a lookup result matching none of the four cases, returns null.
        // The list already prepared above is dropped.
        default:
          return null;
      }
      
      return registrationCards;
    }
    
    /// <summary>
    /// Обороты указанной карты учета материалов.
    /// </summary>
    /// <param name="registrationCardId">Идентификатор карты учета материалов.</param>
    /// <returns>Обороты указанной карты учета материалов или NULL, 
    /// если идентификатор объекта не является идентификатором карты учета материалов.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RegistrationCardTurnovers RegistrationCardTurnovers(long registrationCardId)
    {
      // Only ids passing the RegistrationCard test produce a turnovers list.
      // RegCardMovementOfGoods applies the same test.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(registrationCardId, (long)(SystemObjectTypes.RegistrationCards)))
        return null;
      
      RegistrationCardTurnovers RegistrationCardTurnovers = new RegistrationCardTurnovers();
      RegistrationCardTurnovers.SetCreateParams(this.Application, null);
      // Filtered by RegistrationCard.Name. RegCardMovementOfGoods uses the same key on a different
      // list type, so one card id can feed both.
      RegistrationCardTurnovers.Params[RegistrationCard.Name].AsLongInt = registrationCardId;
      
      return RegistrationCardTurnovers;
    }
    
    /// <summary>
    /// Движение указанной карты учета материалов.
    /// </summary>
    /// <param name="registrationCardId">Идентификатор карты учета материалов.</param>
    /// <returns>Движение указанной карты учета материалов или NULL, 
    /// если идентификатор объекта не является идентификатором карты учета материалов.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RegCardMovementOfGoods RegCardMovementOfGoods(long registrationCardId)
    {
      // Same RegistrationCard test as RegistrationCardTurnovers; other ids return null.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(registrationCardId, (long)(SystemObjectTypes.RegistrationCards)))
        return null;
      
      RegCardMovementOfGoods RegCardMovementOfGoods = new RegCardMovementOfGoods();
      RegCardMovementOfGoods.SetCreateParams(this.Application, null);
      // The card id is the only filter set on the movement list.
      RegCardMovementOfGoods.Params[RegistrationCard.Name].AsLongInt = registrationCardId;
      
      return RegCardMovementOfGoods;
    }
    
    #endregion
    
    #region Журналы статистики
    
    /// <summary>
    /// Документы имеющие движения по определенному серийному номеру.
    /// </summary>
    /// <param name="serialNumberId">Идентификатор серийного номера.</param>
    /// <returns>Список документов имеющих движения по определенному серийному номеру или NULL,
    /// если идентификатор объекта не является идентификатором серийного номера.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountingDocuments SerialNumberAccDocs(long serialNumberId)
    {
      // Requires an id passing the SerialNumbers test, the same type that RegistrationCards(long)
      // routes to SerialNumber.Name.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(serialNumberId, (long)(SystemObjectTypes.SerialNumbers)))
        return null;
      
      var accountingDocuments = new AccountingDocuments();
      accountingDocuments.SetCreateParams(this.Application, null);
      // Returns a plain AccountingDocuments list, the type AccountingDocuments(long,
      // CatalogOptions) also returns, but filtered by SerialNumber.Name instead of folder
      // settings.
      accountingDocuments.Params[SerialNumber.Name].AsLongInt = serialNumberId;
      
      return accountingDocuments;
    }
    
    /// <summary>
    /// Документы имеющие движения по определенной партии.
    /// </summary>
    /// <param name="nomenclatureBatchId">Идентификатор партии.</param>
    /// <returns>Список документов имеющих движения по определенной партии или NULL,
    /// если идентификатор объекта не является идентификатором партии.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountingDocuments NomenclatureBatchAccDocs(long nomenclatureBatchId)
    {
      // Requires an id passing the NomenclaturesBatches test, the same type that
      // RegistrationCards(long) maps to NomenclatureBatch.Name.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(nomenclatureBatchId, (long)(SystemObjectTypes.NomenclatureBatches)))
        return null;
      
      var accountingDocuments = new AccountingDocuments();
      accountingDocuments.SetCreateParams(this.Application, null);
      // Filters the AccountingDocuments list by NomenclatureBatch.Name; no other entry is set.
      accountingDocuments.Params[NomenclatureBatch.Name].AsLongInt = nomenclatureBatchId;
      
      return accountingDocuments;
    }
    
    /// <summary>
    /// Журнал потребленных ресурсов документа.
    /// </summary>
    /// <param name="calculatedSpecificationId">Идентификатор расчетной спецификации.</param>
    /// <returns>Список движений документа или NULL, если идентификатор объекта не является 
    /// идентификатором расчетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ConsumedResources ConsumedResources(long calculatedSpecificationId)
    {
      // Accepts only ids passing the CalculatedSpecification test. CalculatedResourceConsumptions
      // applies the identical test and key to a different journal type.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(calculatedSpecificationId, (long)(SystemObjectTypes.CalculatedSpecification)))
        return null;
      
      var journal = new ConsumedResources();
      journal.SetCreateParams(this.Application, null);
      // The calculated specification id is written under CalculatedSpecification.Name, the key
      // SupplierAccSpecByCalcSpec also adds.
      journal.Params[CalculatedSpecification.Name].AsLongInt = calculatedSpecificationId;
      
      return journal;
    }
    
    #endregion
    
    #region Журналы расчетных движений
    
    /// <summary>
    /// Журнал расчетных движений материалов.
    /// </summary>
    /// <param name="calculatedSpecificationId">Идентификатор расчетной спецификации.</param>
    /// <returns>Список движений документа или NULL, если идентификатор объекта не является 
    /// идентификатором расчетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CalculatedResourceConsumptions CalculatedResourceConsumptions(long calculatedSpecificationId)
    {
      // Identical guard to ConsumedResources; only the journal type created differs.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(calculatedSpecificationId, (long)(SystemObjectTypes.CalculatedSpecification)))
        return null;
      
      var journal = new CalculatedResourceConsumptions();
      journal.SetCreateParams(this.Application, null);
      // One filter entry, keyed by CalculatedSpecification.Name.
      journal.Params[CalculatedSpecification.Name].AsLongInt = calculatedSpecificationId;
      
      return journal;
    }
    
    #endregion
    
    #region Журналы учетных движений

    /// <summary>
    /// Журнал учетных движений материалов
    /// </summary>
    /// <param name="accountingSpecificationId">Идентификатор учетной спецификации.</param>
    /// <returns>Список движений документа или NULL, если идентификатор объекта не является 
    /// идентификатором учетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountingResourceConsumptions AccountingResourceConsumptions(long accountingSpecificationId)
    {
      // Either accounting specification type passes, the same pair CalcSpecByAccSpec accepts, with
      // the tests in the opposite order.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingSpecificationId, (long)(SystemObjectTypes.ConsumerAccountingSpecification)) &&
          !this.Application.General.IsInstanceOfObjectTypeOrNewObject(accountingSpecificationId, (long)(SystemObjectTypes.SupplierAccountingSpecification)))
        return null;
      
      var journal = new AccountingResourceConsumptions();
      journal.SetCreateParams(this.Application, null);
      // Stored under AccountingSpecification.Name, the key CalcSpecByAccSpec uses for its
      // CalculatedSpecification list.
      journal.Params[AccountingSpecification.Name].AsLongInt = accountingSpecificationId;
      
      return journal;
    }
    
    #endregion
    
    #endregion
    
    #region Интерфейсы
    
    #region Методы, реализующие интерфейсы
    
    /// <summary>
    /// Документы подсистемы учета в разрезе товаров.
    /// </summary>
    /// <param name="folderId">Идентификатор папки на клиенте или NULL.</param>
    /// <param name="catalogOptions">Значения при создании параметров для свойства BaseCatalog.</param>
    /// <returns>Указанный или новый список дочерних документов подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    ICalculatedDocuments IInventorySystem.CalculatedDocuments(object folderId, CatalogOptions catalogOptions)
    {
      // Explicit interface members are reachable only through an IInventorySystem reference. This
      // one converts the object folder id with Converter.ToLongInt and returns the concrete list
      // as its interface.
      return CalculatedDocuments(Converter.ToLongInt(folderId), catalogOptions);
    }

    /// <summary>
    /// Документы учетной политики подсистемы учета в разрезе товаров.
    /// </summary>
    /// <param name="folderId">Идентификатор папки на клиенте или NULL.</param>
    /// <param name="catalogOptions">Значения при создании параметров для свойства BaseCatalog.</param>
    /// <returns>Указанный или новый список дочерних документов учетной политики подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingDocuments IInventorySystem.AccountingDocuments(object folderId, CatalogOptions catalogOptions)
    {
      // Same conversion and delegation as the calculated documents member, returning the
      // AccountingDocuments list as IAccountingDocuments.
      return AccountingDocuments(Converter.ToLongInt(folderId), catalogOptions);
    }

    /// <summary>
    /// Расчетная спецификация подсистемы учета в разрезе товаров.
    /// </summary>
    /// <param name="calculatedDocumentId">Идентификатор расчетного документа.</param>
    /// <returns>Указанная или новая расчетная спецификация для расчетного документа подсистемы учета в разрезе товаров 
    /// или NULL, если идентификатор объекта не является идентификатором расчетного документа.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    ICalculatedSpecification IInventorySystem.CalculatedSpecifications(object calculatedDocumentId)
    {
      // Null from the long overload passes straight through when the converted id fails the
      // CalculatedDocuments test.
      return this.CalculatedSpecifications(Converter.ToLongInt(calculatedDocumentId));
    }

    /// <summary>
    /// Карточки учета материалов.
    /// </summary>
    /// <param name="folderId">Идентификатор папки на клиенте или NULL.</param>
    /// <param name="catalogOptions">Значения при создании параметров для свойства BaseCatalog.</param>
    /// <returns>Указанный или новый список дочерних регистрационных карточек подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IRegistrationCards IInventorySystem.RegistrationCards(object folderId, CatalogOptions catalogOptions)
    {
      // After conversion, the arguments are a long and a CatalogOptions, so overload resolution
      // picks RegistrationCards(long, CatalogOptions) rather than the two-long overload.
      return RegistrationCards(Converter.ToLongInt(folderId), catalogOptions);
    }

    /// <summary>
    /// Карточки учета материалов с указанной номенклатурой и складом.
    /// </summary>
    /// <param name="nomenclatureId">Идентификатор номенклатуры.</param>
    /// <param name="warehouseId">Идентификатор склада или подразделения.</param>
    /// <returns>Список дочерних регистрационных карточек подсистемы учета в разрезе товаров с указанной номенклатурой и складом 
    /// или NULL, если ни один из идентификаторов не является идентификатором номенклатуры, сотрудника или подразделения.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IRegistrationCards IInventorySystem.RegistrationCards(long nomenclatureId, long warehouseId)
    {
      // Both arguments are already long, so no conversion happens and the &&-joined type tests of
      // the two-long overload apply unchanged.
      return this.RegistrationCards(nomenclatureId, warehouseId);
    }

    /// <summary>
    /// Карточки учета материалов с определенной номенклатурой, складом, серийным номером или партией.
    /// </summary>
    /// <param name="objectId">Идентификатор номенклатуры, склада, серийного номера или партии.</param>
    /// <returns>Список дочерних регистрационных карточек подсистемы учета в разрезе товаров с указанным объектом 
    /// или NULL, если идентификатор объекта не является идентификатором номенклатуры, склада, серийного номера или партии.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IRegistrationCards IInventorySystem.RegistrationCards(object objectId)
    {
      // A single converted long selects RegistrationCards(long), so the object-type switch and the
      // non-positive id check decide the result.
      return this.RegistrationCards(Converter.ToLongInt(objectId));
    }

    /// <summary>
    /// Спецификации-учетного потребителя c определенным документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <returns>Список спецификаций-учетного потребителя c определенным документом учетной политики 
    /// или NULL, если идентификатор объекта не является идентификатором документа учетной политки учета в подсистеме учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingSpecification IInventorySystem.ConsumerAccountingSpecifications(object accountingDocumentId)
    {
      // The interface returns IAccountingSpecification, so the caller sees the consumer list
      // through the shared interface.
      return this.ConsumerAccountingSpecifications(Converter.ToLongInt(accountingDocumentId));
    }

    /// <summary>
    /// Спецификации поставщика c определенным документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <returns>Список спецификаций поставщика c определенным документом учетной политики 
    /// или NULL, если идентификатор объекта не является идентификатором документа учетной политки учета в подсистеме учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingSpecification IInventorySystem.SupplierAccountingSpecifications(object accountingDocumentId)
    {
      // Same shape as the consumer member; the returned supplier list is also exposed as
      // IAccountingSpecification.
      return this.SupplierAccountingSpecifications(Converter.ToLongInt(accountingDocumentId));
    }

    /// <summary>
    /// Обороты указанной карты учета материалов.
    /// </summary>
    /// <param name="registratioCardId">Идентификатор карты учета материалов.</param>
    /// <returns>Обороты указанной карты учета материалов или NULL, 
    /// если идентификатор объекта не является идентификатором карты учета материалов.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IRegistrationCardTurnovers IInventorySystem.RegistrationCardTurnovers(object registratioCardId)
    {
      // Converts the card id and delegates. A failed RegistrationCard test yields null through the
      // interface too.
      return this.RegistrationCardTurnovers(Converter.ToLongInt(registratioCardId));
    }

    /// <summary>
    /// Движение указанной карты учета материалов.
    /// </summary>
    /// <param name="registratioCardId">Идентификатор карты учета материалов.</param>
    /// <returns>Движение указанной карты учета материалов или NULL,
    /// если идентификатор объекта не является идентификатором карты учета материалов.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IRegCardMovementOfGoods IInventorySystem.RegCardMovementOfGoods(object registratioCardId)
    {
      // Delegates to the class method of the same name after converting the id.
      return this.RegCardMovementOfGoods(Converter.ToLongInt(registratioCardId));
    }

    /// <summary>
    /// Документы имеющие движения по определенному серийному номеру.
    /// </summary>
    /// <param name="serialNumberId">Идентификатор серийного номера.</param>
    /// <returns>Список документов имеющих движения по определенному серийному номеру или NULL,
    /// если идентификатор объекта не является идентификатором серийного номера.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingDocuments IInventorySystem.SerialNumberAccDocs(object serialNumberId)
    {
      // Converts and delegates to SerialNumberAccDocs, returning its AccountingDocuments list as
      // IAccountingDocuments.
      return this.SerialNumberAccDocs(Converter.ToLongInt(serialNumberId));
    }

    /// <summary>
    /// Документы имеющие движения по определенной партии.
    /// </summary>
    /// <param name="nomenclatureBatchId">Идентификатор партии.</param>
    /// <returns>Список документов имеющих движения по определенной партии или NULL,
    /// если идентификатор объекта не является идентификатором партии.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingDocuments IInventorySystem.NomenclatureBatchAccDocs(object nomenclatureBatchId)
    {
      // Converts and delegates to NomenclatureBatchAccDocs.
      return this.NomenclatureBatchAccDocs(Converter.ToLongInt(nomenclatureBatchId));
    }

    /// <summary>
    /// Расчетная спецификация для спецификации-учетного потребителя или спецификации-учетного поставщика.
    /// </summary>
    /// <param name="accountingSpecificationId">Идентификатор учетной спецификации.</param>
    /// <returns>Расчетная спецификация для учетной спецификации 
    /// или NULL, если идентификатор объекта не является идентификатором учетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    ICalculatedSpecification IInventorySystem.CalcSpecForAccSpec(object accountingSpecificationId)
    {
      // The interface member is named CalcSpecForAccSpec while the class method it calls is
      // CalcSpecByAccSpec. Searches for either name should include both.
      return this.CalcSpecByAccSpec(Converter.ToLongInt(accountingSpecificationId));
    }

    /// <summary>
    /// Спецификации-поставщика c определенной расчетной спецификацией и документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <param name="calculatedSpecificationId">Идентификатор расчетной спецификации подсистемы учета в разрезе товаров.</param>
    /// <returns>Список спецификаций-поставщика c определенной расчетной спецификацией и документом учетной политики 
    /// или NULL, если идентификаторы объектов не являются идентификаторами документа учетной политики 
    /// подсистемы учета в разрезе товаров и расчетной спецификации подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingSpecification IInventorySystem.SupplierAccSpecForCalcSpec(object calculatedSpecificationId, object accountingDocumentId)
    {
      // Both ids are converted and passed in the same order, calculated specification first and
      // accounting document second, matching the class method's parameters.
      return this.SupplierAccSpecByCalcSpec(Converter.ToLongInt(calculatedSpecificationId), Converter.ToLongInt(accountingDocumentId));
    }

    /// <summary>
    /// Спецификации-потребителя c определенной расчетной спецификацией и документом учетной политики.
    /// </summary>
    /// <param name="accountingDocumentId">Идентификатор документа учетной политики подсистемы учета в разрезе товаров.</param>
    /// <param name="calculatedSpecificationId">Идентификатор расчетной спецификации подсистемы учета в разрезе товаров.</param>
    /// <returns>Список спецификаций-потребителя c определенной расчетной спецификацией и документом учетной политики 
    /// или NULL, если идентификаторы объектов не являются идентификаторами документа учетной политики подсистемы учета в разрезе товаров и расчетной спецификации
    /// подсистемы учета в разрезе товаров.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingSpecification IInventorySystem.ConsumerAccSpecForCalcSpec(object calculatedSpecificationId, object accountingDocumentId)
    {
      // Same argument order as the supplier member. The consumer list comes back as
      // IAccountingSpecification or null.
      return this.ConsumerAccSpecByCalcSpec(Converter.ToLongInt(calculatedSpecificationId), Converter.ToLongInt(accountingDocumentId));
    }

    /// <summary>
    /// Журнал расчетных движений материалов
    /// </summary>
    /// <param name="calulatedSpecificationId">Идентификатор расчетной спецификации.</param>
    /// <returns>Список движений документа или NULL, если идентификатор объекта не является 
    /// идентификатором расчетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    ICalculatedResourceConsumptions IInventorySystem.CalculatedResourceConsumptions(object calulatedSpecificationId)
    {
      // Converts the specification id and delegates to the calculated resource consumption
      // journal.
      return this.CalculatedResourceConsumptions(Converter.ToLongInt(calulatedSpecificationId));
    }

    /// <summary>
    /// Журнал учетных движений материалов
    /// </summary>
    /// <param name="accountingSpecificationId">Идентификатор учетной спецификаии.</param>
    /// <returns>Список движений документа или NULL, если идентификатор объекта не является 
    /// идентификатором учетной спецификации.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingResourceConsumptions IInventorySystem.AccountingResourceConsumptions(object accountingSpecificationId)
    {
      // Converts and delegates; null results from the two-type test pass through unchanged.
      return this.AccountingResourceConsumptions(Converter.ToLongInt(accountingSpecificationId));
    }

    /// <summary>
    /// Документы подсистемы учета в разрезе товаров с указанным складом.
    /// </summary>
    /// <param name="warehouseId">Идентификатор склада.</param>
    /// <returns>Список дочерних документов подсистемы учета в разрезе товаров с указанным складом или NULL, 
    /// если идентификатор объекта не является идентификатором сотрудника, подразделения или склада.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    ICalculatedDocuments IInventorySystem.CalculatedDocumentsByWarehouse(object warehouseId)
    {
      // Converts the object id and delegates, so the Employees or Divisions test applies to the
      // converted value.
      return this.CalculatedDocumentsByWarehouse(Converter.ToLongInt(warehouseId));
    }

    /// <summary>
    /// Документы учетной политики подсистемы учета в разрезе товаров с указанным складом.
    /// </summary>
    /// <param name="warehouseId">Идентификатор склада.</param>
    /// <returns>Список дочерних документов учетной политики подсистемы учета в разрезе товаров с указанным складом 
    /// или NULL, если идентификатор объекта не является идентификатором сотрудника, подразделения или склада.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IAccountingDocuments IInventorySystem.AccountingDocumentsByWarehouse(object warehouseId)
    {
      // Same conversion and delegation for the accounting document list filtered by
      // OrgStructureFolder.Name.
      return this.AccountingDocumentsByWarehouse(Converter.ToLongInt(warehouseId));
    }

    /// <summary>
    /// Под зависимые документы учетной политики подсистемы учета в разрезе товаров, зарегистрированные в указанном регистре 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.
    /// </summary>
    /// <param name="objectId">Регистр накопления.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IBaseAccountingDocuments IInventorySystem.BaseAccountingDocuments(object objectId)
    {
      // Delegates to BaseAccountingDocuments after converting the register id.
      return this.BaseAccountingDocuments(Converter.ToLongInt(objectId));
    }

    /// <summary>
    /// Под зависимые документы учетной политики подсистемы в разрезе товаров, зависящие от указанного и ссылающиеся на его таблицы 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.
    /// </summary>
    /// <param name="ownerId">Идентификатор владельца зависимости</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IDependentAccountingDocuments IInventorySystem.DependentAccountingDocuments(object ownerId)
    {
      // Delegates to DependentAccountingDocuments after converting the owner id.
      return this.DependentAccountingDocuments(Converter.ToLongInt(ownerId));
    }

    /// <summary>
    /// Документы подсистемы учета в разрезе товаров, зарегистрированные в указанном регистре 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.
    /// </summary>
    /// <param name="objectId">Регистр накопления.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IBaseCalculatedDocuments IInventorySystem.BaseCalculatedDocuments(object objectId)
    {
      // Delegates to BaseCalculatedDocuments after converting the register id.
      return this.BaseCalculatedDocuments(Converter.ToLongInt(objectId));
    }

    /// <summary>
    /// Под зависимые документы подсистемы учета в разрезе товаров, зависящие от указанного и ссылающиеся на его таблицы 
    /// или NULL, если идентификатор объекта не является идентификатором регистра накопления.
    /// </summary>
    /// <param name="ownerId">Идентификатор владельца зависимости</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IDependentCalculatedDocuments IInventorySystem.DependentCalculatedDocuments(object ownerId)
    {
      // Delegates to DependentCalculatedDocuments after converting the owner id.
      return this.DependentCalculatedDocuments(Converter.ToLongInt(ownerId));
    }
    
    #endregion
    #endregion
    
    #region Статические методы
    
    /// <summary>
    /// Возвращает тип запрошенного ресурса или документа по идентификатору склада.
    /// </summary>
    /// <param name="warehouseId">Идентификатор склада.</param>
    /// <returns>Тип получаемого документа и ресурса.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetWarehouseType(Application application, object sender, long warehouseId)
    {
      // Runs the PropertiesPathFromIdSql resource with one named parameter, "id", bound to
      // warehouseId. The false argument is passed as given.
      var typeQuery = application.SqlQuery(
        Resources.PropertiesPathFromIdSql, false,
        new object[] { "id", warehouseId });
      // Only the first row's Value is read. Extra rows are ignored, and an empty result falls
      // through to the exception below.
      if (typeQuery.Count > 0)
      {
        // The value is converted to long and cast to SystemObjectTypes. Only two of its members
        // are handled.
        switch ((SystemObjectTypes)Converter.ToLongInt(typeQuery[0].Value))
        {
          case SystemObjectTypes.Employees:
            // An Employees type maps to ViewDefinitions.MainVIEWSid.
            return ViewDefinitions.MainVIEWSid;
          case SystemObjectTypes.Divisions:
            // A Divisions type maps to ViewDefinitions.Divisions1IAABStructureAllSid.
            return ViewDefinitions.Divisions1IAABStructureAllSid;
        }
      }

      // Reached both when the query returns no rows and when the type is neither Employees nor
      // Divisions. The sender is passed into the exception together with a translated message.
      throw new BaseObjectListException(sender, Translate.TranslateText(SystemLocalizedStrings.ErrorOccurredAccessingTableIDs));
    }
    
    /// <summary>
    /// Возвращает идентификатор номенклатуры по идентификатору партии.
    /// </summary>
    /// <param name="nomenclatureBatchId">Идентификатор партии.</param>
    /// <returns>Идентификатор номенклатуры связанной с партией учета.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long GetNomenclatureIdByBatchId(Application application, object sender, long nomenclatureBatchId)
    {
      // Runs NomenclatureIdByNomenclatureBatchIdSql with the batch id bound to the "id" parameter.
      var typeQuery = application.SqlQuery(
        Resources.NomenclatureIdByNomenclatureBatchIdSql, false,
        new object[] { "id", nomenclatureBatchId });
      // The first row's Value, converted to long, is the result. Later rows are not examined.
      if (typeQuery.Count > 0)
        return Converter.ToLongInt(typeQuery[0].Value);
      
      // An empty result always ends in BaseObjectListException, so callers never receive a
      // fallback id from this method.
      throw new BaseObjectListException(sender, Translate.TranslateText(SystemLocalizedStrings.ErrorOccurredAccessingIDPartiesIDNomenclatures));
    }
    
    /// <summary>
    /// Возвращает идентификатор номенклатуры по идентификатору серийного номера.
    /// </summary>
    /// <param name="serialNumberId">Идентификатор серийного номера.</param>
    /// <returns>Идентификатор номенклатуры связанной с серийным номером учета.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long GetNomenclatureIdBySerialNumberId(Application application, object sender, long serialNumberId)
    {
      // Same query pattern as the batch helper, using the NomenclatureIdBySerialNumberId resource.
      var typeQuery = application.SqlQuery(
        Resources.NomenclatureIdBySerialNumberId, false,
        new object[] { "id", serialNumberId });
      // Returns the first row's value as a long; only that row is used.
      if (typeQuery.Count > 0)
        return Converter.ToLongInt(typeQuery[0].Value);
      
      // No rows means an exception carrying the sender and a translated message, mirroring the
      // batch helper.
      throw new BaseObjectListException(sender, Translate.TranslateText(SystemLocalizedStrings.ErrorOccurredAccessingIDSerialNumbersIDNomenclatures));
    }

    #region Связанные колекции
    /// <summary>
    /// Связанные расчетные документы в табличной части указанной коллекции.
    /// </summary>
    /// <param name="collectionId">Идентификатор коллекции.</param>
    /// <returns>Связанные расчетные документы в табличной части указанной коллекции 
    /// или NULL, если идентификатор объекта не является идентификатором коллекции.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CalculatedDocumentsLinkedToComponentCollection LinkedCalculatedDocumentsForComponentCollection(long collectionId)
    {
      // Every linked-collection method requires an id passing the Collections test and fills
      // Collection.Name. These methods have no explicit interface wrapper in this class.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(collectionId, (long)(SystemObjectTypes.ComponentCollections)))
        return null;
      
      CalculatedDocumentsLinkedToComponentCollection CalculatedDocuments = new CalculatedDocumentsLinkedToComponentCollection();
      CalculatedDocuments.SetCreateParams(this.Application, null);
      // The collection id is the only filter on the linked calculated documents list.
      CalculatedDocuments.Params[Collection.Name].AsLongInt = collectionId;
      
      return CalculatedDocuments;
    }
    
    /// <summary>
    /// Связанные спецификации в табличной части указанной коллекции.
    /// </summary>
    /// <param name="collectionId">Идентификатор коллекции.</param>
    /// <returns>Связанные спецификации в табличной части указанной коллекции 
    /// или NULL, если идентификатор объекта не является идентификатором коллекции.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LinkedItemsOfCalculatedDocumentSpecificationForComponentCollection LinkedCalculatedDocumentSpecificationItemsForComponentCollection(long collectionId)
    {
      // Same Collections test; only the list type created differs from the neighbouring methods.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(collectionId, (long)(SystemObjectTypes.ComponentCollections)))
        return null;
      
      LinkedItemsOfCalculatedDocumentSpecificationForComponentCollection Specifications = new LinkedItemsOfCalculatedDocumentSpecificationForComponentCollection();
      Specifications.SetCreateParams(this.Application, null);
      // Fills Collection.Name on the linked calculated specification items list.
      Specifications.Params[Collection.Name].AsLongInt = collectionId;
      
      return Specifications;
    }
    
    /// <summary>
    /// Связанные учетные документы в табличной части указанной коллекции.
    /// </summary>
    /// <param name="collectionId">Идентификатор коллекции.</param>
    /// <returns>Связанные учетные документы в табличной части указанной коллекции 
    /// или NULL, если идентификатор объекта не является идентификатором коллекции.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LinkedItemsOfAccountingDocumentForComponentCollection LinkedAccountingDocumentsForComponentCollection(long collectionId)
    {
      // Ids failing the Collections test return null before any list is created.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(collectionId, (long)(SystemObjectTypes.ComponentCollections)))
        return null;
      
      LinkedItemsOfAccountingDocumentForComponentCollection AccountingDocuments = new LinkedItemsOfAccountingDocumentForComponentCollection();
      AccountingDocuments.SetCreateParams(this.Application, null);
      // The linked accounting documents list is filtered only by the collection id.
      AccountingDocuments.Params[Collection.Name].AsLongInt = collectionId;
      
      return AccountingDocuments;
    }
    
    /// <summary>
    /// Связанные спецификации-быбытия в табличной части указанной коллекции.
    /// </summary>
    /// <param name="collectionId">Идентификатор коллекции.</param>
    /// <returns>Связанные спецификации-быбытия в табличной части указанной коллекции 
    /// или NULL, если идентификатор объекта не является идентификатором коллекции.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection(long collectionId)
    {
      // Same Collections guard, here for the consumer specification items list.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(collectionId, (long)(SystemObjectTypes.ComponentCollections)))
        return null;
      
      LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection Specifications = new LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection();
      Specifications.SetCreateParams(this.Application, null);
      // Collection.Name is the only entry written to the consumer specification list.
      Specifications.Params[Collection.Name].AsLongInt = collectionId;
      
      return Specifications;
    }
    
    /// <summary>
    /// Связанные спецификации-прихода в табличной части указанной коллекции.
    /// </summary>
    /// <param name="collectionId">Идентификатор коллекции.</param>
    /// <returns>Связанные спецификации-прихода в табличной части указанной коллекции 
    /// или NULL, если идентификатор объекта не является идентификатором коллекции.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LinkedItemsOfSupplierAccountingDocumentSpecificationForComponentCollection LinkedItemsOfSupplierAccountingDocumentSpecificationsForComponentCollection(long collectionId)
    {
      // Same Collections guard for the supplier specification items list.
      if (!this.Application.General.IsInstanceOfObjectTypeOrNewObject(collectionId, (long)(SystemObjectTypes.ComponentCollections)))
        return null;
      
      LinkedItemsOfSupplierAccountingDocumentSpecificationForComponentCollection Specifications = new LinkedItemsOfSupplierAccountingDocumentSpecificationForComponentCollection();
      Specifications.SetCreateParams(this.Application, null);
      // Fills Collection.Name, completing the same create, bind and filter order used throughout
      // the class.
      Specifications.Params[Collection.Name].AsLongInt = collectionId;
      
      return Specifications;
    }
    #endregion
    
    #endregion
  }
}
