/*
 * Opens the general subsystem's lists and lookups. Most methods check an id, often by finding its
 * type in the GLOBALID table through GetObjectTypeByObjectId, then build a business list bound to
 * the Application and set the filter parameters that list loads by. Catalog lists go through the
 * inherited SetObjectCatalogParams with a folder id and CatalogOptions. Owner-bound lists are
 * created with SetCreateParams and then given an owner or object parameter. Single SQL lookups
 * return -1 or null when nothing matches. Owner hierarchies, the folder -1 link type list and the
 * maximum file size are cached in instance fields, and the explicit IGeneralSystem members only
 * convert ids to long before delegating.
 */
namespace Zenvidex.Fenvolin.Data {

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Tools;
    using Zenvidex.Fenvolin.Data.Generators.General.LinkedObjects;
    using Zenvidex.Fenvolin.Data.Generators.General.ObjectParams;
    using Zenvidex.Fenvolin.Data.Generators.General.NomenclatureBatches;

    [ComVisible(false)]
    public sealed class GeneralSystem : Subsystem, IGeneralSystem {

        /// <summary>
        /// Cache of owner hierarchy lists keyed by object id, held through TimeWeakReference so a
        /// target can become null and be rebuilt; this class only adds keys and never removes them.
        /// </summary>
        private readonly Dictionary<long, TimeWeakReference<OwnerHierarchy>> _objectHierarchy; 
        /// <summary>
        /// Maximum file size in bytes; zero means it has not yet been read from PREFERENCES, and
        /// only MaxFileSize reads or writes it, always under _maxFileSizeLockObject.
        /// </summary>
        private int _maxFileSize;
        private object _maxFileSizeLockObject;
        /// <summary>
        /// Cached link type list for folder id -1, left null until LinkTypes first builds it.
        /// </summary>
        private TimeWeakReference<LinkTypes> _linkTypes;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralSystem(Application app) : base(app) {
            // Both caches start empty and _linkTypes stays null, so the constructor runs no
            // database query.
            _objectHierarchy = new Dictionary<long, TimeWeakReference<OwnerHierarchy>>();
            _maxFileSizeLockObject = new object();
        }

        /// <summary>
        /// SetObjectCatalogParams fills the folder and option parameters on the new list and hands
        /// it back as its base type; the as-cast yields null only if another type comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Nomenclature Nomenclature(long folderId, CatalogOptions catalogOptions) {
            return SetObjectCatalogParams(folderId, catalogOptions, new Nomenclature()) as Nomenclature;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Parameters Parameters(long folderId, CatalogOptions catalogOptions) {
            return SetObjectCatalogParams(folderId, catalogOptions, new Parameters()) as Parameters;
        }

        /// <summary>
        /// Comes from the inherited GetSingleBizObjectList keyed by type; the direct cast throws
        /// InvalidCastException if another type is returned.
        /// </summary>
        public ParameterTypes ParameterTypes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ParameterTypes)GetSingleBizObjectList(typeof(ParameterTypes)); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParameterItems ParameterItems(long parameterId) {
            // Non-positive ids are rejected before any query runs, so the caller gets null rather
            // than an empty list.
            if (parameterId <= 0)
                return null;
            // Only parameters whose VALUETYPE is 9 have an item list: an id whose VALUETYPE is
            // something else, or an id with no row, makes the query empty and the method returns
            // null.
            if (this.Application.SqlQuery("SELECT NULL FROM [PARAMETERS] [P] WHERE [P].[VALUETYPE] = 9 AND [P].[ID] = @ParameterID", false, "ParameterID", parameterId).Count == 0)
                return null;
            var list = new ParameterItems();
            // Every list here follows the same order: bind to the Application with SetCreateParams
            // first, then assign the filter parameters.
            list.SetCreateParams(this.Application, null);
            list.Params["OWNERID"].AsLongInt = parameterId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Measures Measures(long folderId, CatalogOptions catalogOptions) {
            return SetObjectCatalogParams(folderId, catalogOptions, new Measures()) as Measures;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslationCoefficients TranslationCoefficients(long objectId) {
            if (objectId <= 0)
                return null;
            // Type 98 accepts any object registered with a positive type, or an unregistered id of
            // 100000 or more, as decided by IsInstanceOfObjectTypeOrNewObject.
            if (!this.IsInstanceOfObjectTypeOrNewObject(objectId, 98))
                return null;
            var list = new TranslationCoefficients();
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTID"].AsLongInt = objectId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerialNumbers SerialNumbers(long nomenclatureId) {
            if (nomenclatureId <= 0)
                return null;
            // The id must be registered with type 8 or be unregistered and at least 100000; for
            // example 120000 with no GLOBALID row passes, while 500 with no row fails.
            if (!this.IsInstanceOfObjectTypeOrNewObject(nomenclatureId, 8))
                return null;
            var list = new SerialNumbers();
            list.SetCreateParams(this.Application, null);
            list.Params["NOMENCLATUREID"].AsLongInt = nomenclatureId;
            return list;
        }

        /// <summary>
        /// Same list type as the per-nomenclature overload, but filtered by folder and catalog
        /// options instead of NOMENCLATUREID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerialNumbers SerialNumbers(long folderId, CatalogOptions catalogOptions) {
            return SetObjectCatalogParams(folderId, catalogOptions, new SerialNumbers()) as SerialNumbers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NomenclatureBatches NomenclatureBatches(long nomenclatureId) {
            if (nomenclatureId <= 0)
                return null;
            if (!this.IsInstanceOfObjectTypeOrNewObject(nomenclatureId, 8))
                return null;
            var list = new NomenclatureBatches();
            list.SetCreateParams(this.Application, null);
            list.Params["NOMENCLATUREID"].AsLongInt = nomenclatureId;
            return list;
        }

        /// <summary>
        /// Folder-based variant of the per-nomenclature overload above; it applies no type check on
        /// the folder id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NomenclatureBatches NomenclatureBatches(long folderId, CatalogOptions catalogOptions) {
            return SetObjectCatalogParams(folderId, catalogOptions, new NomenclatureBatches()) as NomenclatureBatches;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Divisions Divisions(long folderId, CatalogOptions catalogOptions) {
            return SetObjectCatalogParams(folderId, catalogOptions, new Divisions()) as Divisions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentCollections ComponentCollections(long nomenclatureId) {
            if (nomenclatureId <= 0)
                return null;
            if (!this.IsInstanceOfObjectTypeOrNewObject(nomenclatureId, 8))
                return null;
            var list = new ComponentCollections();
            list.SetCreateParams(this.Application, null);
            // The filter goes into OWNERID, whereas serial numbers and batches use NOMENCLATUREID,
            // even though the same type 8 check applies.
            list.Params["OWNERID"].AsLongInt = nomenclatureId;
            return list;
        }

        /// <summary>
        /// Returns ArrangedComponentCollections, a different type from the per-owner overload; the
        /// direct cast throws InvalidCastException if SetObjectCatalogParams returns something
        /// else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrangedComponentCollections ComponentCollections(long folderId, CatalogOptions catalogOptions) {
            return (ArrangedComponentCollections) SetObjectCatalogParams(folderId, catalogOptions, new ArrangedComponentCollections());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrangedComponents Components(long folderId, CatalogOptions catalogOptions) {
            return (ArrangedComponents) SetObjectCatalogParams(folderId, catalogOptions, new ArrangedComponents());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Queries Queries(long folderId, CatalogOptions catalogOptions) {
            return (Queries) SetObjectCatalogParams(folderId, catalogOptions, new Queries());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTableParameters ObjectTableParameters(long objectId, bool allParams) {
            // No type check is made, so any positive id yields a list; allParams is passed through
            // unchanged as the ALLPARAMS flag.
            if (objectId <= 0)
                return null;
            var list = new ObjectTableParameters();
            list.SetCreateParams(this.Application, null);
            list.Params["OWNERID"].AsLongInt = objectId;
            list.Params["ALLPARAMS"].AsBoolean = allParams;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Components Components(long collectionId) {
            if (collectionId <= 0)
                return null;
            // Only ids registered with type 33, or unregistered ids of 100000 or more, are
            // accepted as a collection.
            if (!this.IsInstanceOfObjectTypeOrNewObject(collectionId, 33))
                return null;
            var list = new Components();
            list.SetCreateParams(this.Application, null);
            list.Params["COLLECTIONID"].AsLongInt = collectionId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Files Files(long ownerId) {
            if (ownerId <= 0)
                return null;
            var list = new Files();
            list.SetCreateParams(this.Application, null);
            // Files, linked files and linked component collections key the owner by
            // PropertyRole.OwnerID instead of a literal name, and do not check the owner's type.
            list.Params[PropertyRole.OwnerID].AsLongInt = ownerId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveFile(long fileId, long newOwnerId) {
            // Invalid ids throw NotSupportedException instead of returning quietly as the list
            // getters do; the stored procedure FC_CHANGEMASTEROBJECT receives the file as UNITID
            // and the new owner as NEWMASTERUNITID.
            if ((fileId <= 0) || (newOwnerId <= 0))
                throw new NotSupportedException();
            this.Application.ProcExec("FC_CHANGEMASTEROBJECT", true, "UNITID", fileId, "NEWMASTERUNITID", newOwnerId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedFiles LinkedFiles(long ownerId) {
            if (ownerId <= 0)
                return null;
            var list = new LinkedFiles();
            list.SetCreateParams(this.Application, null);
            list.Params[PropertyRole.OwnerID].AsLongInt = ownerId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AllFiles AllFiles() {
            // Unlike Files, this list takes no id and gets no owner parameter.
            var list = new AllFiles();
            list.SetCreateParams(this.Application, null);
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedComponentCollections LinkedComponentCollections(long ownerId) {
            if (ownerId <= 0)
                return null;
            var list = new LinkedComponentCollections();
            list.SetCreateParams(this.Application, null);
            list.Params[PropertyRole.OwnerID].AsLongInt = ownerId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BarCodes BarCodes(long objectId) {
            if (objectId <= 0)
                return null;
            // Same acceptance rule as TranslationCoefficients: any registered positive type, or an
            // unregistered id of 100000 or more.
            if (!this.IsInstanceOfObjectTypeOrNewObject(objectId, 98))
                return null;
            var list = new BarCodes();
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTID"].AsLongInt = objectId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetObjectIdByBarCode(string barCode) {
            // -1 is the not-found result; if several rows share the code, the first row returned
            // by the query is used.
            long id = -1;
            KeyValueList list = this.Application.SqlQuery("SELECT [OBJECTID] FROM [BARCODES] WHERE [CODE] = @BARCODE", false, "BARCODE", barCode);
            if (list.Count > 0)
                id = Converter.ToLongInt(list[0].Value);
            return id;
        }

        /// <summary>
        /// Reuses a cached hierarchy while its weak target is alive, otherwise builds a new one;
        /// the id itself is not validated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OwnerHierarchy OwnerHierarchy(long objectId) {
            OwnerHierarchy result = null;
            if (_objectHierarchy.ContainsKey(objectId))
                result = _objectHierarchy[objectId].Target;
            if (result != null)
                return result;
            result = new OwnerHierarchy();
            result.SetCreateParams(this.Application, null);
            result.Params["OBJECTID"].AsLongInt = objectId;
            // An existing key whose target was released gets its Target reset instead of being
            // added again, so Dictionary.Add never sees a duplicate key; for example the first
            // call for 7 adds key 7, and after the target is released the next call rebuilds the
            // list into that same entry.
            if (this._objectHierarchy.ContainsKey(objectId)) 
                this._objectHierarchy[objectId].Target = result;
            else 
                this._objectHierarchy.Add(objectId, new TimeWeakReference<OwnerHierarchy>(result, 3000));
            return result;
        }

        #region IGeneralSystem Members

        /// <summary>
        /// The explicit members receive ids as object and convert them with Converter.ToLongInt
        /// before delegating, so validation and null results come from the long overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        INomenclature IGeneralSystem.Nomenclature(object folderID, CatalogOptions catalogOptions) {
            return this.Nomenclature(Converter.ToLongInt(folderID), catalogOptions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IParameters IGeneralSystem.Parameters(object folderID, CatalogOptions catalogOptions) {
            return this.Parameters(Converter.ToLongInt(folderID), catalogOptions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IMeasures IGeneralSystem.Measures(object folderID, CatalogOptions catalogOptions) {
            return this.Measures(Converter.ToLongInt(folderID), catalogOptions);
        }

        IParameterTypes IGeneralSystem.ParameterTypes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ParameterTypes; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IParameterItems IGeneralSystem.ParameterItems(object parameterId) {
            return this.ParameterItems(Converter.ToLongInt(parameterId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IDivisions IGeneralSystem.Divisions(object folderId, CatalogOptions catalogOptions) {
            return this.Divisions(Converter.ToLongInt(folderId), catalogOptions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ISerialNumbers IGeneralSystem.SerialNumbers(object nomenclatureId) {
            return this.SerialNumbers(Converter.ToLongInt(nomenclatureId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        INomenclatureBatches IGeneralSystem.NomenclatureBatches(object nomenclatureId) {
            return this.NomenclatureBatches(Converter.ToLongInt(nomenclatureId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IComponentCollections IGeneralSystem.ComponentCollections(object objectId) {
            return this.ComponentCollections(Converter.ToLongInt(objectId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ITranslationCoefficients IGeneralSystem.TranslationCoefficients(long nomenclatureId) {
            return this.TranslationCoefficients(nomenclatureId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IObjectCategories IGeneralSystem.ObjectCategories(long objectId) {
            return this.ObjectCategories(objectId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTypes ObjectTypes(long folderId, CatalogOptions catalogOptions) {
            return (ObjectTypes) SetObjectCatalogParams(folderId, catalogOptions, new ObjectTypes());
        }

        /// <summary>
        /// Same catalog list as ObjectTypes; FILTERBYCUSTOMTYPES is set only after
        /// SetObjectCatalogParams has filled the catalog parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTypes CustomObjectTypes(long folderId, CatalogOptions catalogOptions) {
            var objectTypes = (ObjectTypes) SetObjectCatalogParams(folderId, catalogOptions, new ObjectTypes());
            objectTypes.Params["FILTERBYCUSTOMTYPES"].AsBoolean = true;
            return objectTypes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedObjects LinkedObjects(long ownerId) {
            var list = new LinkedObjects();
            list.SetCreateParams(this.Application, null);
            list.Params["OWNERID"].AsLongInt = ownerId;
            return list;
        }

        #endregion

        /// <summary>
        /// Bit test on the flags value: with Recursive | FolderFields both this and
        /// ShowAllFolderFields return true, and with None both return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShowItemsRecursive(CatalogOptions catalogOptions) {
            return ((catalogOptions & CatalogOptions.Recursive) == CatalogOptions.Recursive);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowAllFolderFields(CatalogOptions catalogOptions) {
            return ((catalogOptions & CatalogOptions.FolderFields) == CatalogOptions.FolderFields);
        }

        /// <summary>
        /// Shared type guard for the list getters; any non-positive id fails before a query is
        /// made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsInstanceOfObjectTypeOrNewObject(long objectId, long objectTypeId) {
            if (objectId <= 0)
                return false;
            var type = GetObjectTypeByObjectId(objectId);
            // An id with no GLOBALID row passes for any requested type when it is 100000 or more;
            // below that, a missing id fails.
            if ((type == -1) && (objectId >= 100000))
                return true;
            // Objects (98) acts as a wildcard for any registered positive type; for example an id
            // registered as type 8 passes for 98 and for 8 but fails for 33.
            if (objectTypeId == (long)SystemObjectTypes.Objects)
                return (type > 0);
            return (type == objectTypeId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsFormClass(string formClassName) {
            // A name with a row in GLOBALC.DELPHICLASSNAME counts as a form class at once;
            // otherwise the name is resolved as a .NET type, which must implement an interface
            // named GSCustomForm, matched case-insensitively.
            if (String.IsNullOrEmpty(formClassName))
                return false;
            if (this.Application.SqlQuery("SELECT NULL FROM GLOBALC GC WHERE GC.DELPHICLASSNAME = @DELPHICLASSNAME", false, "DELPHICLASSNAME", formClassName).Count == 0) {
                Type type;
                try {
                    type = Converter.ToType(formClassName);
                }
                catch (Exception) {
                    // Any failure to resolve the name means the method answers false instead of
                    // throwing.
                    type = null;
                }
                return (type != null) && (type.GetInterface("GSCustomForm", true) != null);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckObjectTypeExists(long objectTypeId) {
            // Throws NotSupportedException when OBJECT_TYPES has no row for the id;
            // CreateNewObject calls it before anything else.
            if (this.Application.SqlQuery("SELECT NULL FROM OBJECT_TYPES OT WHERE OT.ID = @OBJECTTYPEID", false, "OBJECTTYPEID", objectTypeId).Count == 0)
                throw new NotSupportedException();
        }

        /// <summary>
        /// Maps the object type to its single-object list type, copies matching values into the
        /// list parameters, assigns a new id and the type, then calls CreateNew; it throws
        /// NotSupportedException if the type is unknown, has no list type, or its list does not
        /// implement ICreateSingleObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObject CreateNewObject(long objectTypeId, IDictionary<string, object> values) {
            this.CheckObjectTypeExists(objectTypeId);
            var type = Application.GetSingleBizObjectListType((SystemObjectTypes) objectTypeId);
            if (type == null)
                throw new NotSupportedException();
            // GetInterface is given the interface's full name, which ToString returns for a Type.
            if (type.GetInterface(typeof(ICreateSingleObject).ToString()) == null)
                throw new NotSupportedException();
            var list = (BizObjectList)FastActivator.CreateInstance(type);
            list.SetCreateParams(this.Application, null);
            // A null values dictionary is allowed, and keys the list does not declare are skipped
            // without error.
            if (values != null) {
                foreach (var keyValuePair in values) {
                    if (list.Params.Contains(keyValuePair.Key))
                        list.Params[keyValuePair.Key].Value = keyValuePair.Value;
                }
            }
            // These are set after the caller's values, so an OBJECTID or OBJECTTYPEID passed in
            // values is always replaced by a new GLOBALID id and the given type id.
            if (list.Params.Contains("OBJECTID"))
                list.Params["OBJECTID"].AsLongInt = this.Application.GetNewId("GLOBALID");
            if (list.Params.Contains("OBJECTTYPEID"))
                list.Params["OBJECTTYPEID"].AsLongInt = objectTypeId;
            return ((ICreateSingleObject)list).CreateNew();
        }

        /// <summary>
        /// Returns an unloaded list bound to the object, not the object itself; the result is null
        /// when the id has no GLOBALID row (which includes any id of zero or less) or when no list
        /// type is mapped to its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObjectList GetObjectByID(long objectId) {
            var objectTypeId = GetObjectTypeByObjectId(objectId);
            if (objectTypeId < 0)
                return null;
            var type = Application.GetSingleBizObjectListType((SystemObjectTypes) objectTypeId);
            if (type == null)
                return null;
            var list = (BizObjectList)FastActivator.CreateInstance(type);
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTID"].AsLongInt = objectId;
            if (list.Params.Contains("OBJECTTYPEID"))
                list.Params["OBJECTTYPEID"].AsLongInt = objectTypeId;
            return list;
        }

        /// <summary>
        /// The caller chooses the list type; the id must still exist in GLOBALID, but its
        /// registered type is not compared with bizObjectType and is only copied into OBJECTTYPEID
        /// when the list has that parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObjectList GetObjectByID(Type bizObjectType, long objectId) {
            var objectTypeId = GetObjectTypeByObjectId(objectId);
            if (objectTypeId < 0)
                return null;
            var list = (BizObjectList)FastActivator.CreateInstance(bizObjectType);
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTID"].AsLongInt = objectId;
            if (list.Params.Contains("OBJECTTYPEID"))
                list.Params["OBJECTTYPEID"].AsLongInt = objectTypeId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsNewObjectById(long objectId) {
            if (objectId <= 0)
                return true;
            return this.Application.SqlQuery("SELECT NULL FROM [NEWOBJECTS] WHERE [OBJECTID] = @OBJECTID", false, "OBJECTID", objectId).Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long GetObjectTypeByObjectId(long objectId) {
            if (objectId <= 0)
                return -1;
            KeyValueList list = this.Application.SqlQuery("SELECT [OBJECTTYPEID] FROM [GLOBALID] WHERE [ID] = @OBJECTID", false, "OBJECTID", objectId);
            if (list.Count > 0)
                return Converter.ToLongInt(list[0].Value);
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObject GetObjectByNotation(string notation, long objectTypeId) {
            var query = QB.SqlQuery.CreateSelectQuery();
            var objects = query.From.AddView<QB.Schema.Views.Objects>(null);
            query.Columns.Add(objects.ID);
            query.Columns.Add(objects.Notation);
            query.Columns.Add(objects.Name);
            var notationParam = query.Parameters.Add("NOTATION", PropertyType.Text);
            query.Where.EqualTo(objects.Notation, notationParam);
            var objectTypeIdParam = query.Parameters.Add("OBJECTTYPEID", PropertyType.LongInt);
            query.Where.EqualTo(objects.ObjectTypeID, objectTypeIdParam);
            // The parameters are declared and referenced in the where clause first, and their
            // values are filled in just before execution.
            query.Parameters["NOTATION"].Value = notation;
            query.Parameters["OBJECTTYPEID"].Value = objectTypeId;
            var list = this.Application.ExecuteQuery(query);
            if (list.Count > 0)
                return list[0];
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckObjectInCategory(long objectId, long folderId) {
            // Membership means an OBJECTCATEGORIES row for this exact object and folder; invalid
            // ids answer false without running a query.
            if ((objectId <= 0) || (folderId <= 0))
                return false;
            return this.Application.SqlQuery("SELECT NULL FROM [OBJECTCATEGORIES] [OC] WHERE [OC].[OBJECTID] = @OBJECTID AND [OC].[FOLDERID] = @FOLDERID",
                false, "OBJECTID", objectId, "FOLDERID", folderId).Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetCategoryID(long folderId) {
            // Maps a folder to its category, returning -1 for an invalid id or an unknown folder.
            if (folderId <= 0)
                return -1;
            KeyValueList list = this.Application.SqlQuery("SELECT [CATEGORYID] FROM [FOLDERS] WHERE [ID] = @ID", false, "ID", folderId);
            if (list.Count > 0)
                return Converter.ToLongInt(list[0].Value);
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetObjectFolder(long objectId, long categoryId) {
            // Finds which folder of the given category holds the object, or -1 if none; when there
            // are several rows the first one returned is used.
            if ((objectId <= 0) || (categoryId <= 0))
                return -1;
            KeyValueList list = this.Application.SqlQuery("SELECT [FOLDERID] FROM OBJECTCATEGORIES OC WHERE OC.[OBJECTID] = @OBJECTID AND OC.[CATEGORYID] = @CATEGORYID",
                false, "OBJECTID", objectId, "CATEGORYID", categoryId);
            if (list.Count > 0)
                return Converter.ToLongInt(list[0].Value);
            return -1;
        }

        public Icons Icons {
            // Obtained from the inherited GetSingleBizObjectList in the same way as
            // ParameterTypes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Icons)GetSingleBizObjectList(typeof(Icons)); }
        }

        public long MaxFileSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The lock stops concurrent first reads from each running the query; since the
                // computed value is always positive, the preference is read at most once per
                // instance.
                lock (this._maxFileSizeLockObject) {
                    if (this._maxFileSize > 0)
                        return this._maxFileSize;
                    // A value of 1 for preference 37862 gives 100 MB, which is 104857600 bytes;
                    // any other value, including a missing one that converts to something else,
                    // gives 500 MB.
                    var mbSize = (Converter.ToInt32(this.Application.GetScalar("SELECT PR.VALUE FROM PREFERENCES PR WHERE PR.ID = 37862")) == 1) ? 100 : 500;
                    // Computed in int, where 500 * 1024 * 1024 = 524288000 still fits below the
                    // int maximum.
                    this._maxFileSize = mbSize * 1024 * 1024;
                    return this._maxFileSize;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Categories Categories(long objectTypeId) {
            // The object type id is itself checked as an object: it must be registered in GLOBALID
            // with type 99, or be an unregistered id of 100000 or more.
            if (!this.IsInstanceOfObjectTypeOrNewObject(objectTypeId, 99))
                return null;
            var list = new Categories();
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTTYPEID"].AsLongInt = objectTypeId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Folders Folders(long categoryId) {
            if (categoryId <= 0)
                return null;
            // The category row must exist, so an unknown category id gives null rather than an
            // empty list.
            if (this.Application.SqlQuery("SELECT NULL FROM [CATEGORIES] [C] WHERE [C].[ID] = @ID", false, "ID", categoryId).Count == 0)
                return null;
            var list = new Folders();
            list.SetCreateParams(this.Application, null);
            list.Params["CATEGORYID"].AsLongInt = categoryId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkTypes LinkTypes(long folderId, CatalogOptions catalogOptions) {
            // Only folder -1 is cached; any other folder builds a new list on every call.
            if (folderId != -1)
                return (LinkTypes) SetObjectCatalogParams(folderId, catalogOptions, new LinkTypes());
            // The cached list keeps the catalogOptions of the call that built it, so later calls
            // with folder -1 get that list whatever options they pass.
            if (this._linkTypes == null) {
                var linkTypeses = (LinkTypes)SetObjectCatalogParams(folderId, catalogOptions, new LinkTypes());
                _linkTypes = new TimeWeakReference<LinkTypes>(linkTypeses);
            }
            else if (this._linkTypes.Target == null) {
                var linkTypeses = (LinkTypes)SetObjectCatalogParams(folderId, catalogOptions, new LinkTypes());
                _linkTypes.Target = linkTypeses;
            }
            return _linkTypes.Target;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObjectList SearchObjects(SystemObjectTypes objectTypeId, string searchText) {
            var query = QB.SqlQuery.CreateSelectQuery();
            var objects = (QB.Schema.Views.Objects)  query.From.AddView(QB.Views.Objects);
            query.Columns.Add(objects.ID);
            query.Columns.Add(objects.Notation);
            query.Columns.Add(objects.Name);
            var objectTypeParam = query.Parameters.Add("OBJECTTYPEID", PropertyType.LongInt);
            query.Where.ContainsString(objects.Notation, searchText).OrContainsString(objects.Name, searchText).EqualTo(objects.ObjectTypeID, objectTypeParam);
            query.Parameters["OBJECTTYPEID"].Value = (long)objectTypeId;
            return this.Application.ExecuteQuery(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectParameters ObjectParameters(long objectId) {
            // Only positive ids are accepted; unlike ObjectCategories, no GLOBALID lookup is made.
            if (objectId <= 0)
                return null;
            var list = new ObjectParameters();
            list.SetCreateParams(this.Application, null);
            list.Params["OWNERID"].AsLongInt = objectId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectCategories ObjectCategories(long objectId) {
            // Requires a GLOBALID row, so unregistered ids of 100000 or more are refused here even
            // though IsInstanceOfObjectTypeOrNewObject would accept them.
            if (GetObjectTypeByObjectId(objectId) == -1)
                return null;
            var list = new ObjectCategories();
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTID"].AsLongInt = objectId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectDependencies ObjectDependencies(long objectId) {
            // Same GLOBALID requirement as ObjectCategories, and non-positive ids also give null
            // through the -1 result.
            if (GetObjectTypeByObjectId(objectId) == -1)
                return null;
            var list = new ObjectDependencies();
            list.SetCreateParams(this.Application, null);
            list.Params["OBJECTID"].AsLongInt = objectId;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFromCategory(long objectId, long folderId) {
            // Non-positive ids throw NotSupportedException; when no matching row exists, the
            // delete removes nothing and no error is raised here.
            if ((objectId <= 0) || (folderId <= 0))
                throw new NotSupportedException();
            this.Application.SqlExec("DELETE FROM [OBJECTCATEGORIES] WHERE [OBJECTID] = @OBJECTID AND [FOLDERID] = @FOLDERID",
                true, "OBJECTID", objectId, "FOLDERID", folderId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataObjectList GetObjects(SystemObjectTypes objectTypeId) {
            // Sends each object type to the matching subsystem's folder -1 list with no options,
            // so LinkTypes gets the cached list; any type not handled by the switch gives null.
            switch (objectTypeId) {
                case SystemObjectTypes.Statuses:
                    return this.Application.Workflow.Statuses(-1, CatalogOptions.None);
                case SystemObjectTypes.Roles:
                    return this.Application.Security.Roles(-1, CatalogOptions.None);
                case SystemObjectTypes.Employees:
                    return this.Application.Security.Employees(-1, CatalogOptions.None);
                case SystemObjectTypes.Nomenclature:
                    return this.Application.General.Nomenclature(-1, CatalogOptions.None);
                case SystemObjectTypes.Parameters:
                    return this.Application.General.Parameters(-1, CatalogOptions.None);
                case SystemObjectTypes.Measures:
                    return this.Application.General.Measures(-1, CatalogOptions.None);
                case SystemObjectTypes.SerialNumbers:
                    return this.Application.General.SerialNumbers(-1, CatalogOptions.None);
                case SystemObjectTypes.NomenclatureBatches:
                    return this.Application.General.NomenclatureBatches(-1, CatalogOptions.None);
                case SystemObjectTypes.Divisions:
                    return this.Application.General.Divisions(-1, CatalogOptions.None);
                case SystemObjectTypes.ComponentCollections:
                    return this.Application.General.ComponentCollections(-1, CatalogOptions.None);
                case SystemObjectTypes.Components:
                    return this.Application.General.Components(-1, CatalogOptions.None);
                case SystemObjectTypes.Queries:
                    return this.Application.General.Queries(-1, CatalogOptions.None);
                case SystemObjectTypes.ObjectTypes:
                    return this.Application.General.ObjectTypes(-1, CatalogOptions.None);
                case SystemObjectTypes.LinkTypes:
                    return this.Application.General.LinkTypes(-1, CatalogOptions.None);
                case SystemObjectTypes.AccountingDocuments:
                    return this.Application.Inventory.AccountingDocuments(-1, CatalogOptions.None);
                case SystemObjectTypes.CalculatedDocuments:
                    return this.Application.Inventory.CalculatedDocuments(-1, CatalogOptions.None);
                case SystemObjectTypes.RegistrationCards:
                    return this.Application.Inventory.RegistrationCards(-1, CatalogOptions.None);
                case SystemObjectTypes.Macros:
                    return this.Application.MacroSystem.Macros(-1, CatalogOptions.None);
                case SystemObjectTypes.ReportTemplates:
                    return this.Application.Reports.ReportTemplates(-1, CatalogOptions.None);
                case SystemObjectTypes.Tasks:
                    return this.Application.Workflow.Tasks(-1, CatalogOptions.None);
                case SystemObjectTypes.Configurations:
                    return this.Application.Configuration.Configurations(-1, CatalogOptions.None);
                case SystemObjectTypes.EventTypes:
                    return this.Application.Security.EventTypes(-1, CatalogOptions.None);
            }
            return null;
        }

        #region IGeneralSystem Members

        /// <summary>
        /// Each call returns a new generator bound to the Application and the caller's id strategy;
        /// the three generator getters cache nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILinkedObjectGenerator GetLinkedObjectGenerator(INewIdGenerationStrategy newIdGenerationStrategy) {
            return new LinkedObjectsGenerator(this.Application, newIdGenerationStrategy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IObjectParameterGenerator GetObjectParameterGenerator(INewIdGenerationStrategy newIdGenerationStrategy) {
            return new ObjectParameterGenerator(this.Application, newIdGenerationStrategy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INomenclatureBatchGenerator GetNomenclatureBatchGenerator(INewIdGenerationStrategy newIdGenerationStrategy) {
            return new NomenclatureBatchGenerator(this.Application, newIdGenerationStrategy);
        }

        #endregion

    } // GeneralSystem

} // Zenvidex.Fenvolin.Data
