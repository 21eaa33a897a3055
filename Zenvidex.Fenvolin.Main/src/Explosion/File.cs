/*
 * Holds one attached document as a set of property objects, each created with this record as its
 * owner, so its values are read and written through those objects rather than plain fields. Two of
 * them, the file type and the icon index, have no stored field: the constructor hooks their
 * events, and on each Calculate event the handlers derive the value from the extension in Name.
 * After base initialization the record puts itself in the application's file-system watcher queue.
 * The IFile members hand out the same property objects as IProperty, plus an external state that
 * starts as Undefined.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// Sealed and hidden from COM; the caption attribute carries the key string for the object's
    /// caption.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [CaptionAttribute("Fenvolin_Files_File")]
    internal sealed class File : DataObject, IFile
    {
        /// <summary>
        /// Every field below is assigned once in the constructor; all but storage and filePath are
        /// readonly, and those two are set through private setters, so outside code can still only
        /// read them.
        /// </summary>
        private readonly IdentityFieldProperty id;
        private readonly StringFieldProperty name;
        private readonly IdFieldProperty ownerId;
        private readonly IdFieldProperty fileOwnerId;
        private readonly StringProperty fileType;
        private readonly LongProperty imageIndex;
        private readonly FileDateFieldProperty fileDate;
        private readonly FileSizeFieldProperty fileSize;
        private readonly IntFieldProperty fileAttributes;
        private readonly FileDataFieldProperty fileData;
        private StorageProperty storage;
        private StringFieldProperty filePath;
        private readonly BoolFieldProperty isActive;
        private readonly LinkTypeLookupProperty linkTypeId;
        private readonly StringFieldProperty linkTypeNotation;
        private readonly StringFieldProperty linkTypeComment;
        private readonly StringFieldProperty linkTypeUid;
        private readonly IdFieldProperty lockerId;
        private readonly StringFieldProperty lockerName;
        private readonly DateTimeFieldProperty lockDate;
        private readonly ActualityProperty actuality;
        private readonly ComponentLookupProperty componentId;
        private readonly StringFieldProperty componentNumber;
        private readonly NomenclatureLookupProperty nomenclatureId;
        private readonly StringFieldProperty nomenclatureNotation;
        private readonly StringFieldProperty nomenclatureName;
        private readonly ComponentCollectionLookupProperty collectionId;
        private readonly StringFieldProperty collectionNotation;
        private readonly StringFieldProperty collectionName;
        private readonly NomenclatureLookupProperty ownerNomenclatureId;
        private readonly StringFieldProperty ownerNomenclatureNotation;
        private readonly StringFieldProperty ownerNomenclatureName;
        /// <summary>
        /// A plain value, not a property object; it is read and written only through the explicit
        /// IFile.ExternalState member and starts as Undefined.
        /// </summary>
        private ExternalFileState externalState;

        /// <summary>
        /// Builds every property object with this record as owner, and finally sets ExternalState
        /// to Undefined through the interface, the only place the class itself writes it.
        /// </summary>
        public File()
        {
            this.id = new IdentityFieldProperty(this);
            this.name = new StringFieldProperty(this);
            this.isActive = new BoolFieldProperty(this);
            this.ownerId = new IdFieldProperty(this);
            this.fileOwnerId = new IdFieldProperty(this);
            this.fileType = new StringProperty(this);
            // Subscribed right after fileType is created, because the FileType getter returns that
            // field and subscribing any earlier would dereference null and throw; from here on
            // FileTypeName_EventHandler supplies the type whenever the property raises a Calculate
            // event.
            FileType.EventHandler += this.FileTypeName_EventHandler;
            this.imageIndex = new LongProperty(this);
            // Same ordering as for FileType: imageIndex must exist before ImageIndex is used to
            // attach ImageIndex_EventHandler.
            ImageIndex.EventHandler += this.ImageIndex_EventHandler;
            this.fileDate = new FileDateFieldProperty(this);
            this.fileSize = new FileSizeFieldProperty(this);
            this.fileData = new FileDataFieldProperty(this);
            this.fileAttributes = new IntFieldProperty(this);
            this.linkTypeId = new LinkTypeLookupProperty(this);
            this.linkTypeNotation = new StringFieldProperty(this);
            this.linkTypeComment = new StringFieldProperty(this);
            this.linkTypeUid = new StringFieldProperty(this);
            this.lockerId = new IdFieldProperty(this);
            this.lockerName = new StringFieldProperty(this);
            this.lockDate = new DateTimeFieldProperty(this);
            this.actuality = new ActualityProperty(this);
            // Storage and FilePath are assigned through their private setters, which store into
            // storage and filePath.
            Storage = new StorageProperty(this);
            FilePath = new StringFieldProperty(this);
            this.componentId = new ComponentLookupProperty(this);
            this.componentNumber = new StringFieldProperty(this);
            this.nomenclatureId = new NomenclatureLookupProperty(this);
            this.nomenclatureName = new StringFieldProperty(this);
            this.nomenclatureNotation = new StringFieldProperty(this);
            this.collectionId = new ComponentCollectionLookupProperty(this);
            this.collectionNotation = new StringFieldProperty(this);
            this.collectionName = new StringFieldProperty(this);
            this.ownerNomenclatureId = new NomenclatureLookupProperty(this);
            this.ownerNomenclatureNotation = new StringFieldProperty(this);
            this.ownerNomenclatureName = new StringFieldProperty(this);
            ((IFile)this).ExternalState = ExternalFileState.OK;
        }

        /// <summary>
        /// Уникальный идентификатор файла в базе данных.
        /// </summary>
        [CaptionAttribute("Fenvolin_IDSTRING"), DescriptionAttribute("Fenvolin_Files_IDDescription"), FieldName("ID"),
         IsKeyProperty, IsRequired,
         ObjectType(SystemObjectTypes.Files), PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID
        {
            // The attributes mark this as the required key with the identity role and object type
            // File, in field ID.
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Имя файла.
        /// </summary>
        [CaptionAttribute("Fenvolin_Name"), DescriptionAttribute("Fenvolin_Files_FileNameDescription"), FieldName("Name"),
         IsRequired,
         ImageIndexProperty("ImageIndex"), PropertyRole(PropertyRole.Caption)]
        public StringFieldProperty Name
        {
            // Name drives both computed properties: ImageIndexProperty points at ImageIndex for
            // its icon, and both handlers read Name.AsString to find the extension, so a new name
            // yields a new type and icon on their next calculation.
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Уникальный идентификатор объекта, которому принадлежит данный файл.
        /// </summary>
        [CaptionAttribute("Fenvolin_ObjectID"), DescriptionAttribute("Fenvolin_Files_ObjectIdentifierDescription"),
         FieldName("OwnerID"), BindParam("@OwnerID"),
         IsRequired,
         ObjectType(SystemObjectTypes.Objects)]
        public IdFieldProperty OwnerID
        {
            // Besides field OwnerID it carries the bind parameter @OwnerID and is typed as a
            // physical object; it is required, unlike FileOwnerID.
            get
            {
                return this.ownerId;
            }
        }

        /// <summary>
        /// A second owner link in field FileOwnerID, also typed as a physical object but not
        /// required, kept apart from OwnerID.
        /// </summary>
        [CaptionAttribute("Fenvolin_OwnerID"), DescriptionAttribute("Fenvolin_OwnerID"), FieldName("FileOwnerID"),
         ObjectType(SystemObjectTypes.Objects)]
        public IdFieldProperty FileOwnerID
        {
            get
            {
                return this.fileOwnerId;
            }
        }

        /// <summary>
        /// Тип файла.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_FileType"), DescriptionAttribute("Fenvolin_Files_FileTypeNameDescription"),
         Calculated]
        public StringProperty FileType
        {
            // Marked Calculated and given no field name, so its value comes from
            // FileTypeName_EventHandler and not from stored data.
            get
            {
                return this.fileType;
            }
        }

        /// <summary>
        /// Calculated like FileType and excluded from filtering; its value is the icon index from
        /// ImageIndex_EventHandler, and Name refers to it through ImageIndexProperty.
        /// </summary>
        [AllowFiltering(false), Calculated, CaptionAttribute("Fenvolin_ImageIndex"),
         DescriptionAttribute("Fenvolin_Files_ImageIndexDescription"), PropertyRole(PropertyRole.ImageIndex)]
        public LongProperty ImageIndex
        {
            get
            {
                return this.imageIndex;
            }
        }

        /// <summary>
        /// Дата файла.
        /// </summary>
        [CaptionAttribute("Fenvolin_Date"), DescriptionAttribute("Fenvolin_Files_FileDateDescription"),
         FieldName("FileDate"), IsRequired]
        public FileDateFieldProperty FileDate
        {
            // Required date kept in field FileDate through its own file-date property type.
            get
            {
                return this.fileDate;
            }
        }

        /// <summary>
        /// Размер файла.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_FileSize"), DescriptionAttribute("Fenvolin_Files_FileSizeDescription"),
         FieldName("FileSize"), IsRequired]
        public FileSizeFieldProperty FileSize
        {
            // Required size kept in field FileSize through its own file-size property type.
            get
            {
                return this.fileSize;
            }
        }

        /// <summary>
        /// Атрибуты файла.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_Attributes"), DescriptionAttribute("Fenvolin_Files_FileAttributesDescription"),
         FieldName("FileAttributes"), IsRequired]
        public IntFieldProperty FileAttributes
        {
            // Attributes kept as an int in field FileAttributes and required.
            get
            {
                return this.fileAttributes;
            }
        }

        /// <summary>
        /// Содержимое файла.
        /// </summary>
        [CaptionAttribute("Fenvolin_Data"), DescriptionAttribute("Fenvolin_Files_FileDataDescription"), FieldName("FileData"),
         IsNullField("FileDataIsNull"), IsRequired, ModifiedField("FileDataModified")]
        public FileDataFieldProperty FileData
        {
            // Content field with two companion names: IsNullField points at FileDataIsNull and
            // ModifiedField at FileDataModified, so the content has a null flag and a modified
            // flag beside it.
            get
            {
                return this.fileData;
            }
        }

        /// <summary>
        /// Признак хранения файла в файловой системе.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_Storage"), DescriptionAttribute("Fenvolin_Files_StorageDescription"),
         FieldName("IsExternal")]
        public StorageProperty Storage
        {
            // Field IsExternal; the class reads it only through this getter and its IFile view.
            get
            {
                return this.storage;
            }
            private set { this.storage = value; }
        }

        /// <summary>
        /// Field FilePath, set once in the constructor through the private setter, like Storage.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_FilePath"), DescriptionAttribute("Fenvolin_Files_FilePathDescription"),
         FieldName("FilePath")]
        public StringFieldProperty FilePath
        {
            get
            {
                return this.filePath;
            }
            private set { this.filePath = value; }
        }


        /// <summary>
        /// Stored as 0 or 1 in field IsActive, with 0, meaning false, as the default.
        /// </summary>
        [BooleanFalseValue(0), BooleanTrueValue(1), CaptionAttribute("Fenvolin_Files_FileIsActive"),
         DefaultValue(0), DescriptionAttribute("Fenvolin_Files_FileIsActiveDescription"), FieldName("IsActive")]
        public BoolFieldProperty IsActive
        {
            get
            {
                return this.isActive;
            }
        }

        /// <summary>
        /// Lookup to the link type; the next three string fields keep its notation, comment and UID
        /// in fields of their own, all required.
        /// </summary>
        [CaptionAttribute("Fenvolin_LinkedObjects_LinkTypeID"),
         DescriptionAttribute("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription"), FieldName("LinkTypeID")]
        public LinkTypeLookupProperty LinkTypeID
        {
            get
            {
                return this.linkTypeId;
            }
        }

        [CaptionAttribute("Fenvolin_LinkedObjects_LinkType"),
         DescriptionAttribute("Fenvolin_LinkedObjects_LinkTypeNameDescription"), FieldName("LinkTypeNotation"),
         IsRequired]
        public StringFieldProperty LinkTypeNotation
        {
            get
            {
                return this.linkTypeNotation;
            }
        }

        [CaptionAttribute("Fenvolin_ComponentCollections_LinkTypeName"),
         DescriptionAttribute("Fenvolin_Components_LinkTypeNameDescription"), FieldName("LinkTypeComment"), IsRequired]
        public StringFieldProperty LinkTypeComment
        {
            get
            {
                return this.linkTypeComment;
            }
        }

        /// <summary>
        /// The link type's UID kept as a string in field LinkTypeUID rather than as a Guid.
        /// </summary>
        [CaptionAttribute("Fenvolin_GUID"), DescriptionAttribute("Fenvolin_GUID"), FieldName("LinkTypeUID"), IsRequired]
        public StringFieldProperty LinkTypeUID
        {
            get
            {
                return this.linkTypeUid;
            }
        }

        /// <summary>
        /// Lock data spans three separate fields, LockerID typed as an employee, LockerName and
        /// LockDate; nothing in this class ties them together or checks them against each other.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_LockerIdentifier"),
         DescriptionAttribute("Fenvolin_LangId_LockerIdentifierDescription"), FieldName("LockerID"),
         ObjectType(SystemObjectTypes.Employees)]
        public IdFieldProperty LockerID
        {
            get
            {
                return this.lockerId;
            }
        }

        [CaptionAttribute("Fenvolin_Files_Locker"), DescriptionAttribute("Fenvolin_Files_LockerNameDescription"),
         FieldName("LockerName")]
        public StringFieldProperty LockerName
        {
            get
            {
                return this.lockerName;
            }
        }

        [CaptionAttribute("Fenvolin_LangId_Locked"), DescriptionAttribute("Fenvolin_Files_LockedDescription"),
         FieldName("LockDate")]
        public DateTimeFieldProperty LockDate
        {
            get
            {
                return this.lockDate;
            }
        }

        /// <summary>
        /// Has no FieldName, unlike the properties around it; what it holds is left to
        /// ActualityProperty.
        /// </summary>
        [CaptionAttribute("Fenvolin_Files_Actuality"), DescriptionAttribute("Fenvolin_LangId_ActualityDescription")]
        public ActualityProperty Actuality
        {
            get
            {
                return this.actuality;
            }
        }

        /// <summary>
        /// Component lookup displayed through NomenclatureNotation and with an empty prefix, while
        /// the nomenclature, collection and owner nomenclature lookups use the prefixes
        /// Nomenclature, Collection and OwnerNomenclature.
        /// </summary>
        [CaptionAttribute("Fenvolin_Components_ComponentId"),
         DescriptionAttribute("Fenvolin_Components_ComponentIdentifierDescription"), FieldName("ComponentID"),
         DisplayProperty("NomenclatureNotation"), Prefix(""), QuickMode(QuickModeType.Always)]
        public ComponentLookupProperty ComponentID
        {
            get
            {
                return this.componentId;
            }
        }

        /// <summary>
        /// The component's number kept as text in field ComponentNumber, beside the ComponentID
        /// lookup.
        /// </summary>
        [CaptionAttribute("Fenvolin_Main_Explosion_ComponentNumber"),
         DescriptionAttribute("Fenvolin_Main_Explosion_ComponentNumber"), FieldName("ComponentNumber")]
        public StringFieldProperty ComponentNumber
        {
            get
            {
                return this.componentNumber;
            }
        }

        /// <summary>
        /// Lookup to the item's nomenclature with prefix Nomenclature; NomenclatureNotation and
        /// NomenclatureName below hold its text in their own fields.
        /// </summary>
        [CaptionAttribute("Fenvolin_NomenclatureIdentifier"), DescriptionAttribute("Fenvolin_NomenclatureIdentifier"),
         FieldName("NomenclatureID"), Prefix("Nomenclature"), QuickMode(QuickModeType.Always)]
        public NomenclatureLookupProperty NomenclatureID
        {
            get
            {
                return this.nomenclatureId;
            }
        }

        /// <summary>
        /// Обозначение объекта инженерной номенклатуры.
        /// </summary>
        [CaptionAttribute("Fenvolin_Main_ObjectNotation"), DescriptionAttribute("Fenvolin_Main_ObjectNotation"),
         FieldName("NomenclatureNotation")]
        public StringFieldProperty NomenclatureNotation
        {
            get
            {
                return this.nomenclatureNotation;
            }
        }

        /// <summary>
        /// Наименование объекта инженерной номенклатуры.
        /// </summary>
        [CaptionAttribute("Fenvolin_Main_ObjectName"), DescriptionAttribute("Fenvolin_Main_ObjectName"),
         FieldName("NomenclatureName")]
        public StringFieldProperty NomenclatureName
        {
            get
            {
                return this.nomenclatureName;
            }
        }

        /// <summary>
        /// Ссылка на класс сборки.
        /// </summary>
        [CaptionAttribute("Fenvolin_Components_CollectionId"),
         DescriptionAttribute("Fenvolin_Components_CollectionId"), FieldName("CollectionID"), Prefix("Collection"),
         QuickMode(QuickModeType.Always)]
        public ComponentCollectionLookupProperty CollectionID
        {
            // Collection lookup with prefix Collection; CollectionNotation and CollectionName hold
            // its text.
            get
            {
                return this.collectionId;
            }
        }

        /// <summary>
        /// Обозначение класса сборки.
        /// </summary>
        [CaptionAttribute("Fenvolin_Main_Explosion_CollectionNotation"),
         DescriptionAttribute("Fenvolin_Main_Explosion_CollectionNotation"), FieldName("CollectionNotation")]
        public StringFieldProperty CollectionNotation
        {
            get
            {
                return this.collectionNotation;
            }
        }

        /// <summary>
        /// Наименование класса сборки.
        /// </summary>
        [CaptionAttribute("Fenvolin_Main_Explosion_CollectionName"),
         DescriptionAttribute("Fenvolin_Main_Explosion_CollectionName"), FieldName("CollectionName")]
        public StringFieldProperty CollectionName
        {
            get
            {
                return this.collectionName;
            }
        }

        /// <summary>
        /// Second lookup of the same type as NomenclatureID, kept in field OwnerNomenclatureID with
        /// prefix OwnerNomenclature so the two do not share a prefix.
        /// </summary>
        [CaptionAttribute("Fenvolin_NomenclatureIdentifier"), DescriptionAttribute("Fenvolin_NomenclatureIdentifier"),
         FieldName("OwnerNomenclatureID"), Prefix("OwnerNomenclature"), QuickMode(QuickModeType.Always)]
        public NomenclatureLookupProperty OwnerNomenclatureID
        {
            get
            {
                return this.ownerNomenclatureId;
            }
        }

        /// <summary>
        /// Notation and name of the owner nomenclature, in fields of their own, like the text
        /// fields of the other lookups.
        /// </summary>
        [CaptionAttribute("Fenvolin_Main_Explosion_NomenclatureNotation"),
         DescriptionAttribute("Fenvolin_Main_Explosion_NomenclatureNotation"), FieldName("OwnerNomenclatureNotation")]
        public StringFieldProperty OwnerNomenclatureNotation
        {
            get
            {
                return this.ownerNomenclatureNotation;
            }
        }

        [CaptionAttribute("Fenvolin_Main_Explosion_NomenclatureName"),
         DescriptionAttribute("Fenvolin_Main_Explosion_NomenclatureName"), FieldName("OwnerNomenclatureName")]
        public StringFieldProperty OwnerNomenclatureName
        {
            get
            {
                return this.ownerNomenclatureName;
            }
        }

        /// <summary>
        /// Runs base initialization first and only then queues the record in the application's
        /// FileSystemWatcher, so the queue receives an object the base class has already
        /// initialized.
        /// </summary>
        protected override void InitializeInternal()
        {
            base.InitializeInternal();
            this.Application.FileSystemWatcher.Enqueue(this);
        }

        public void SetActive()
        {
        }

        /// <summary>
        /// A file row of the explosion list is read through the component chain; like a linked file
        /// it is not moved between storages from here.
        /// </summary>
        public void StoreAsExternalFile(string fileName)
        {
            throw new System.NotSupportedException();
        }

        public void StoreInDatabase()
        {
            throw new System.NotSupportedException();
        }

        #region IFile Members

        /// <summary>
        /// Explicit IFile members return the same property objects as the public ones, typed as
        /// IProperty, so callers using IFile read and change the same values.
        /// </summary>
        IProperty IFile.ID
        {
            get { return this.ID; }
        }

        IProperty IFile.Name
        {
            get { return this.Name; }
        }

        IProperty IFile.FileType
        {
            get { return this.FileType; }
        }

        IProperty IFile.FileSize
        {
            get { return this.FileSize; }
        }

        IProperty IFile.FileDate
        {
            get { return this.FileDate; }
        }

        IProperty IFile.LockerID
        {
            get { return this.LockerID; }
        }

        IProperty IFile.LockerName
        {
            get { return this.LockerName; }
        }

        IProperty IFile.LockDate
        {
            get { return this.LockDate; }
        }

        IProperty IFile.IsActive
        {
            get { return this.IsActive; }
        }

        IProperty IFile.Storage
        {
            get { return this.Storage; }
        }

        IProperty IFile.FilePath
        {
            get { return this.FilePath; }
        }

        /// <summary>
        /// The only IFile member backed by a plain field; no logic runs on get or set.
        /// </summary>
        ExternalFileState IFile.ExternalState
        {
            get { return this.externalState; }
            set { this.externalState = value; }
        }

        #endregion
        /// <summary>
        /// Answers only Calculate events and ignores every other event type. With Name
        /// "drawing.dwg", FileInfo gives the Extension ".dwg", dot included, and the value becomes
        /// the ApplicationName of the FileExtensions entry for it; an empty or null name gives
        /// null.
        /// </summary>
        private void FileTypeName_EventHandler(
            object sender,
            PropertyEventArgs e)
        {
            if(e.EventType == PropertyEventType.Calculating)
            {
                if(!string.IsNullOrEmpty(this.Name.AsString))
                {
                    // FileInfo serves only to split off the extension; the name is handled as a
                    // path string and the file itself is not opened here.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(this.Name.AsString);
                    e.Value = FileExtensions.GetFileExtension(fileInfo.Extension).ApplicationName;
                }
                else
                {
                    e.Value = null;
                }
            }
        }
        /// <summary>
        /// Same pattern as FileTypeName_EventHandler but yields the ImageIndex of the
        /// FileExtensions entry, so type and icon always come from the same extension lookup; an
        /// empty or null name gives -1 without any lookup.
        /// </summary>
        private void ImageIndex_EventHandler(
            object sender,
            PropertyEventArgs e)
        {
            if(e.EventType == PropertyEventType.Calculating)
            {
                if(!string.IsNullOrEmpty(this.Name.AsString))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(this.Name.AsString);
                    e.Value = FileExtensions.GetFileExtension(fileInfo.Extension).ImageIndex;
                }
                else
                {
                    e.Value = -1;
                }
            }
        }
    }
}
