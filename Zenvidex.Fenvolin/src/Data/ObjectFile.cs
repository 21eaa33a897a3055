/*
 * Represents one attached file as a set of property objects, one per column, each created in the
 * constructor with this instance as owner; attributes on the public properties map them to
 * database fields, captions and roles. When the content property loads from or saves to a disk
 * file, the handler copies the disk file's date, size, attributes and, if still empty, its name
 * into the properties, or stamps the disk file with the stored date. List queries leave the
 * content NULL, so it is fetched per row by ID. Initialized objects are queued with the
 * application's file system watcher.
 */
using System;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    [ObjectTypeAttribute(SystemObjectTypes.Files)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed partial class ObjectFile : DataObject, IFile
    {
        /// <summary>
        /// Each readonly field backs the public property below in the same order: _id is ID, _name is
        /// Name, and so on through _filePath for FilePath. All are created once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly IdFieldProperty _id;
        private readonly StringFieldProperty _name;
        private readonly IdFieldProperty _ownerID;
        private readonly StringFieldProperty _ownerNotation;
        private readonly StringFieldProperty _ownerName;
        private readonly IdFieldProperty _ownerObjectTypeID;
        private readonly StringFieldProperty _ownerObjectTypeName;
        private readonly IntFieldProperty _ownerImageIndex;
        private readonly FileTypeProperty _fileType;
        private readonly FileTypeImageIndexProperty _imageIndex;
        private readonly FileDateFieldProperty _fileDate;
        private readonly FileSizeFieldProperty _fileSize;
        private readonly IntFieldProperty _fileAttributes;
        private readonly FileDataFieldProperty _fileData;
        private readonly BoolFieldProperty _isActive;
        private readonly LinkTypeLookupProperty _linkTypeID;
        private readonly StringFieldProperty _linkTypeNotation;
        private readonly StringFieldProperty _linkTypeComment;
        private readonly StringFieldProperty _linkTypeUID;
        private readonly EmployeeLookupProperty _lockerID;
        private readonly StringFieldProperty _lockerName;
        private readonly DateTimeFieldProperty _lockDate;
        private readonly ActualityProperty _actuality;
        private readonly StorageProperty _storage;
        private readonly StringFieldProperty _filePath;
        /// <summary>
        /// Backing value for IFile.ExternalState. It has no property object or FieldName, unlike
        /// the fields above, and is read and written only through the explicit interface member.
        /// </summary>
        private ExternalFileState _externalState;

        /// <summary>
        /// Every property object receives this instance as its owner. The constructor ends by
        /// setting the external state to OK through the interface, because _externalState has no other setter.
        /// </summary>
        public ObjectFile()
      : base()
        {
            _id = new IdFieldProperty(this);
            _name = new StringFieldProperty(this);
            _ownerID = new IdFieldProperty(this);
            _ownerNotation = new StringFieldProperty(this);
            _ownerName = new StringFieldProperty(this);
            _ownerObjectTypeID = new IdFieldProperty(this);
            _ownerObjectTypeName = new StringFieldProperty(this);
            _ownerImageIndex = new IntFieldProperty(this);
            _fileType = new FileTypeProperty(this);
            _imageIndex = new FileTypeImageIndexProperty(this);
            _fileDate = new FileDateFieldProperty(this);
            _fileSize = new FileSizeFieldProperty(this);
            _fileAttributes = new IntFieldProperty(this);
            _isActive = new BoolFieldProperty(this);
            _fileData = new FileDataFieldProperty(this);
            // This must come after _fileData is assigned, because FileData returns _fileData and an earlier
            // subscription would dereference a null field. From here on, load and save events from
            // the content property reach PropertyEventHandler.
            FileData.EventHandler += new System.EventHandler<PropertyEventArgs>(PropertyEventHandler);
            _linkTypeID = new LinkTypeLookupProperty(this);
            _linkTypeNotation = new StringFieldProperty(this);
            _linkTypeComment = new StringFieldProperty(this);
            _linkTypeUID = new StringFieldProperty(this);
            _lockerID = new EmployeeLookupProperty(this);
            _lockerName = new StringFieldProperty(this);
            _lockDate = new DateTimeFieldProperty(this);
            _actuality = new ActualityProperty(this);
            _storage = new StorageProperty(this);
            _filePath = new StringFieldProperty(this);
            ((IFile)this).ExternalState = ExternalFileState.OK;
        }

        [ObjectTypeAttribute(SystemObjectTypes.Files)]
        [IsKeyProperty]
        [Description("Fenvolin_Files_IDDescription")]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [PropertyRoleAttribute(PropertyRole.ID)]
        [IsRequired]

        public IdFieldProperty ID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Caption role, with its icon taken from the ImageIndex property. The load handler fills
        /// it from the disk file name only when it is still empty.
        /// </summary>
        [PropertyRoleAttribute(PropertyRole.Caption)]
        [ImageIndexProperty("ImageIndex")]
        [Caption("Fenvolin_Name")]
        [FieldName("Name")]
        [IsRequired]
        [Description("Fenvolin_Files_FileNameDescription")]

        public StringFieldProperty Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Points at the business object the file is attached to. AllFiles joins on this column to
        /// the Objects view to fill the five Owner properties below, and their FieldName values
        /// match the aliases used there.
        /// </summary>
        [IsRequired]
        [FieldName("OwnerID")]
        [ObjectTypeAttribute(SystemObjectTypes.Objects)]
        [Description("Fenvolin_Files_ObjectIdentifierDescription")]
        [Caption("Fenvolin_ObjectID")]

        public IdFieldProperty OwnerID
        {
            get
            {
                return _ownerID;
            }
        }

        [FieldName("OwnerNotation")]
        public StringFieldProperty OwnerNotation
        {
            get
            {
                return _ownerNotation;
            }
        }

        [FieldName("OwnerName")]
        public StringFieldProperty OwnerName
        {
            get
            {
                return _ownerName;
            }
        }

        [FieldName("OwnerObjectTypeID")]
        public IdFieldProperty OwnerObjectTypeID
        {
            get
            {
                return _ownerObjectTypeID;
            }
        }

        [FieldName("OwnerObjectTypeName")]
        public StringFieldProperty OwnerObjectTypeName
        {
            get
            {
                return _ownerObjectTypeName;
            }
        }

        [FieldName("OwnerImageIndex")]
        public IntFieldProperty OwnerImageIndex
        {
            get
            {
                return _ownerImageIndex;
            }
        }

        [Description("Fenvolin_Files_FileTypeNameDescription")]
        [Caption("Fenvolin_Files_FileType")]

        public FileTypeProperty FileType
        {
            get
            {
                return _fileType;
            }
        }

        /// <summary>
        /// Marked Calculated and given no FieldName, unlike the stored columns.
        /// </summary>
        [Description("Fenvolin_Files_ImageIndexDescription")]
        [PropertyRoleAttribute(PropertyRole.ImageIndex)]
        [Caption("Fenvolin_ImageIndex")]
        [Calculated]

        public FileTypeImageIndexProperty ImageIndex
        {
            get
            {
                return _imageIndex;
            }
        }

        /// <summary>
        /// The load handler sets this from the disk file's last write time, and on save it is
        /// written back as that file's last write time.
        /// </summary>
        [IsRequired]
        [Caption("Fenvolin_Date")]
        [Description("Fenvolin_Files_FileDateDescription")]
        [FieldName("FileDate")]

        public FileDateFieldProperty FileDate
        {
            get
            {
                return _fileDate;
            }
        }

        /// <summary>
        /// The load handler sets this from the disk file length, cast to int, but only after the
        /// MaxFileSize check has passed.
        /// </summary>
        [IsRequired]
        [Caption("Fenvolin_Files_FileSize")]
        [Description("Fenvolin_Files_FileSizeDescription")]
        [FieldName("FileSize")]

        public FileSizeFieldProperty FileSize
        {
            get
            {
                return _fileSize;
            }
        }

        /// <summary>
        /// Holds the numeric System.IO.FileAttributes value read on load. On save the disk file
        /// gets Normal instead of this stored value.
        /// </summary>
        [IsRequired]
        [FieldName("FileAttributes")]
        [Caption("Fenvolin_Files_Attributes")]
        [Description("Fenvolin_Files_FileAttributesDescription")]

        public IntFieldProperty FileAttributes
        {
            get
            {
                return _fileAttributes;
            }
        }

        /// <summary>
        /// List queries return NULL here, with FileDataModified 0 and FileDataIsNull computed from
        /// the real column. The content is therefore loaded through the RefreshSQL statement for
        /// this row's ID, and FileDataIsNull tells an empty row apart from one whose content has
        /// not been fetched yet.
        /// </summary>
        [IsNullField("FileDataIsNull")]
        [RefreshSQL("SELECT FileData FROM Views.ObjectFiles WHERE ID = @ID")]
        [ModifiedField("FileDataModified")]
        [Description("Fenvolin_Files_FileDataDescription")]
        [Caption("Fenvolin_Data")]
        [FieldName("FileData")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [IsRequired]

        public FileDataFieldProperty FileData
        {
            get
            {
                return _fileData;
            }
        }

        /// <summary>
        /// Stored as 0 or 1 and false unless set.
        /// </summary>
        [BooleanFalseValue(0)]
        [DefaultValue(false)]
        [BooleanTrueValue(1)]
        [Caption("Fenvolin_Files_FileIsActive")]
        [FieldName("IsActive")]
        [Description("Fenvolin_Files_FileIsActiveDescription")]

        public BoolFieldProperty IsActive
        {
            get
            {
                return _isActive;
            }
        }

        [Caption("Fenvolin_LinkedObjects_LinkTypeID")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        [FieldName("LinkTypeID")]

        public LinkTypeLookupProperty LinkTypeID
        {
            get
            {
                return _linkTypeID;
            }
        }

        [FieldName("LinkTypeNotation")]
        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        [Caption("Fenvolin_LinkedObjects_LinkType")]
        [IsRequired]

        public StringFieldProperty LinkTypeNotation
        {
            get
            {
                return _linkTypeNotation;
            }
        }

        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        [Caption("Fenvolin_Files_LinkTypeComment")]
        [FieldName("LinkTypeComment")]
        [IsRequired]

        public StringFieldProperty LinkTypeComment
        {
            get
            {
                return _linkTypeComment;
            }
        }

        [FieldName("LinkTypeUID")]
        [Description("Fenvolin_GUID")]
        [Caption("Fenvolin_GUID")]
        [IsRequired]

        public StringFieldProperty LinkTypeUID
        {
            get
            {
                return _linkTypeUID;
            }
        }

        /// <summary>
        /// Employee lookup marked with the Locker prefix. Together with LockerName and LockDate it
        /// records who holds the lock and since when.
        /// </summary>
        [FieldName("LockerID")]
        [Prefix("Locker")]
        [Description("Fenvolin_LangId_LockerIdentifierDescription")]
        [Caption("Fenvolin_Files_LockerIdentifier")]

        public EmployeeLookupProperty LockerID
        {
            get
            {
                return _lockerID;
            }
        }

        [Caption("Fenvolin_Files_Locker")]
        [Description("Fenvolin_Files_LockerNameDescription")]
        [FieldName("LockerName")]

        public StringFieldProperty LockerName
        {
            get
            {
                return _lockerName;
            }
        }

        [FieldName("LockDate")]
        [Description("Fenvolin_Files_LockedDescription")]
        [Caption("Fenvolin_LangId_Locked")]

        public DateTimeFieldProperty LockDate
        {
            get
            {
                return _lockDate;
            }
        }

        [Caption("Fenvolin_Files_Actuality")]
        [Description("Fenvolin_LangId_ActualityDescription")]

        public ActualityProperty Actuality
        {
            get
            {
                return _actuality;
            }
        }

        /// <summary>
        /// Mapped to the IsExternal column rather than to a column named Storage.
        /// </summary>
        [Caption("Fenvolin_Files_Storage")]
        [FieldName("IsExternal")]
        [Description("Fenvolin_Files_StorageDescription")]

        public StorageProperty Storage
        {
            get
            {
                return _storage;
            }
        }

        [Description("Fenvolin_Files_FilePathDescription")]
        [Caption("Fenvolin_Files_FilePath")]
        [FieldName("FilePath")]

        public StringFieldProperty FilePath
        {
            get
            {
                return _filePath;
            }
        }

        /// <summary>
        /// The IFile members hand out the typed properties as IProperty, so callers through the
        /// interface get the same property objects as direct callers.
        /// </summary>
        IProperty IFile.ID
        {
            get
            {
                return ID;
            }
        }

        IProperty IFile.Name
        {
            get
            {
                return Name;
            }
        }

        IProperty IFile.FileType
        {
            get
            {
                return FileType;
            }
        }

        IProperty IFile.FileSize
        {
            get
            {
                return FileSize;
            }
        }

        IProperty IFile.FileDate
        {
            get
            {
                return FileDate;
            }
        }

        IProperty IFile.LockerID
        {
            get
            {
                return LockerID;
            }
        }

        IProperty IFile.LockerName
        {
            get
            {
                return LockerName;
            }
        }

        IProperty IFile.LockDate
        {
            get
            {
                return LockDate;
            }
        }

        IProperty IFile.IsActive
        {
            get
            {
                return IsActive;
            }
        }

        IProperty IFile.Storage
        {
            get
            {
                return Storage;
            }
        }

        IProperty IFile.FilePath
        {
            get
            {
                return FilePath;
            }
        }

        /// <summary>
        /// Plain field access with no change event. The constructor sets it to OK.
        /// </summary>
        ExternalFileState IFile.ExternalState
        {
            get
            {
                return _externalState;
            }
            set
            {
                _externalState = value;
            }
        }

        /// <summary>
        /// Runs base initialization first and then queues this object with the application's
        /// FileSystemWatcher, so every initialized file object is handed to the watcher.
        /// </summary>
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            this.Application.FileSystemWatcher.Enqueue(this);
        }

        public void SetActive()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only events sent by the FileData property are handled. Any other event type falls
        /// through the switch unchanged.
        /// </summary>
        private void PropertyEventHandler(object sender, PropertyEventArgs e)
        {
            if (sender == FileData)
            {
                switch (e.EventType)
                {
                    case PropertyEventType.LoadedFromFile:
                        // FileInfo reads the disk file lazily, so a missing file makes the Length
                        // access below throw, and that exception reaches whoever raised the event.
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(e.FileName);
                        // The size check runs before any property changes. For example, a 2048
                        // byte file against a limit of 1024 throws here and leaves date, size,
                        // attributes and name as they were.
                        if (fileInfo.Length > this.Application.General.MaxFileSize)
                        {
                            throw new NotSupportedException(Translate.Key_52);
                        }

                        // The derived values are written through DirectValue. The date passes
                        // through NoMilliseconds before it is stored.
                        FileDate.DirectValue = fileInfo.LastWriteTime.NoMilliseconds();
                        // This int cast is reached only for lengths that are not above
                        // MaxFileSize.
                        FileSize.DirectValue = (int)fileInfo.Length;
                        FileAttributes.DirectValue = (int)fileInfo.Attributes;
                        // A name that is already set is kept. Loading report.pdf into a row with
                        // an empty name sets Name to report.pdf.
                        if (string.IsNullOrEmpty(Name.AsString))
                        {
                            Name.DirectValue = fileInfo.Name;
                        }
                        break;
                    case PropertyEventType.SavedToFile:
                        // The stored date becomes the disk file's last write time, so a later load
                        // reads back the same date. Attributes are reset to Normal whatever
                        // FileAttributes holds.
                        System.IO.FileInfo writtenFile = new System.IO.FileInfo(e.FileName);
                        writtenFile.LastWriteTime = FileDate.AsDateTime;
                        writtenFile.Attributes = System.IO.FileAttributes.Normal;
                        break;
                }
            }
        }
    }
}
