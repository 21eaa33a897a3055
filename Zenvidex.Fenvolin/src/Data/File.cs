/*
 * Keeps a stored file attached to an owner object, with its content either in the FileData
 * database field or on disk at FilePath; a non-null FilePath is what marks a file as kept on disk.
 * The constructor binds every field property to this entity and subscribes to FileData's events,
 * so loading from and saving to files runs through PropertyEventHandler. That handler enforces the
 * size limit and copies date, size and attributes between the entity and the file on disk. Files
 * kept on disk are put on the application's FileSystemWatcher queue after they are loaded, saved
 * or written. SetActive, StoreAsExternalFile and StoreInDatabase work only on a saved, unmodified
 * entity, and the two storage moves also require it to be unlocked.
 */
using System;
using System.IO;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{

#region DC
#pragma warning disable 1591

    /// <summary>
    ///  Files
    /// </summary>
    [Caption("Fenvolin_Files_File")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed partial class File : BaseObject, IFile
    {        
        #region Fields declaration
        
        private readonly StringFieldProperty name;
        private readonly IdFieldProperty ownerId;
        private readonly FileTypeProperty fileType;
        private readonly FileTypeImageIndexProperty imageIndex;
        private readonly FileDateFieldProperty fileDate;
        private readonly FileSizeFieldProperty fileSize;
        private readonly IntFieldProperty fileAttributes;
        /// <summary>
        /// This is the only property whose events the entity subscribes to; PropertyEventHandler
        /// filters on it as the sender.
        /// </summary>
        private readonly FileDataFieldProperty fileData;
        private readonly BoolFieldProperty isActive;
        private readonly LinkTypeLookupProperty linkTypeId;
        private readonly StringFieldProperty linkTypeNotation;
        private readonly StringFieldProperty linkTypeComment;
        private readonly StringFieldProperty linkTypeUid;
        private readonly EmployeeLookupProperty lockerId;
        private readonly StringFieldProperty lockerName;
        private readonly DateTimeFieldProperty lockDate;
        private readonly ActualityProperty actuality;
        private readonly StorageProperty storage;
        /// <summary>
        /// Its nullness alone decides IsExternalFile, so every storage-dependent branch in this
        /// class follows this field.
        /// </summary>
        private readonly StringFieldProperty filePath;
        
        
        /// <summary>
        /// Not mapped to any database field; it holds whatever state outside code assigns through
        /// ExternalState, starting at OK.
        /// </summary>
        private ExternalFileState externalState;


        #endregion Fields declaration

        #region Constructor
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public File()
        {
            // Each property is created with this entity as its owner, which links the field to
            // this record.
            name = new StringFieldProperty(this);
            isActive = new BoolFieldProperty(this);
            ownerId = new IdFieldProperty(this);
            fileType = new FileTypeProperty(this);
            imageIndex = new FileTypeImageIndexProperty(this);
            fileDate = new FileDateFieldProperty(this);
            fileSize = new FileSizeFieldProperty(this);
            fileData = new FileDataFieldProperty(this);
            // Must come after fileData is assigned, because the FileData getter returns that field
            // and would otherwise return null here.
            FileData.EventHandler += PropertyEventHandler;
            fileAttributes = new IntFieldProperty(this);
            linkTypeId = new LinkTypeLookupProperty(this);
            linkTypeNotation = new StringFieldProperty(this);
            linkTypeComment = new StringFieldProperty(this);
            linkTypeUid = new StringFieldProperty(this);
            lockerId = new EmployeeLookupProperty(this);
            lockerName = new StringFieldProperty(this);
            lockDate = new DateTimeFieldProperty(this);
            actuality = new ActualityProperty(this);
            storage = new StorageProperty(this);
            filePath = new StringFieldProperty(this);
            // Goes through the property setter; a new entity always starts as OK.
            ExternalState = ExternalFileState.OK;
        }
        
        #endregion Constructor

        #region Properties implementing IFile

        /// <summary>
        /// The IFile members expose the typed properties as the plain IProperty interface, each
        /// returning the same instance as the public property.
        /// </summary>
        IProperty IFile.ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.ID;
            }
        }
        
        IProperty IFile.Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.Name;
            }
        }
        
        IProperty IFile.FileType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.FileType;
            }
        }
        
        IProperty IFile.FileSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.FileSize;
            }
        }
        
        IProperty IFile.FileDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.FileDate;
            }
        }
        
        IProperty IFile.LockerID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.LockerID;
            }
        }
        
        IProperty IFile.LockerName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.LockerName;
            }
        }
        
        IProperty IFile.LockDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.LockDate;
            }
        }
        
        IProperty IFile.IsActive
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.IsActive;
            }
        }
        
        IProperty IFile.Storage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.Storage;
            }
        }
        
        IProperty IFile.FilePath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.FilePath;
            }
        }
        
        #endregion Properties implementing IFile
    }

#pragma warning restore 1591
#endregion DC

#region DB

#pragma warning disable 1591

    partial class File
    {

        #region Properties

        /// <summary>
        /// Identifier
        /// SRC - ID
        /// </summary>
        [IsKeyProperty]
        [PropertyRoleAttribute(PropertyRole.ID)]
        [Generator("object_gen")]
        [ObjectType(SystemObjectTypes.Files)]
        [Description("Fenvolin_Files_IDDescription")]
        [Caption("Fenvolin_IDSTRING")]
        [IsRequired]
        [FieldName("ID")]
        public override IdFieldProperty ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the base ID unchanged; the override exists so that the key, generator
                // and object-type attributes above apply to this entity's ID.
                return base.ID;
            }
        }
    
        /// <summary>
        /// File name
        /// SRC - FileName
        /// </summary>
        [ImageIndexProperty("ImageIndex")]
        [PropertyRoleAttribute(PropertyRole.Caption)]
        [Caption("Fenvolin_Name")]
        [Description("Fenvolin_Files_FileNameDescription")]
        [FieldName("Name")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [IsRequired]
        public StringFieldProperty Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // When a file is loaded into the database field, the handler fills this from the
                // file's name only if it is still empty.
                return name;
            }
        }
    
        /// <summary>
        /// Object identifier
        /// SRC - OwnerID
        /// </summary>
        [ObjectType(SystemObjectTypes.Objects)]
        [BindParam("@OwnerID")]
        [FieldName("OwnerID")]
        [Caption("Fenvolin_ObjectID")]
        [Description("Fenvolin_Files_ObjectIdentifierDescription")]
        [IsRequired]
        public IdFieldProperty OwnerID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // SetActive passes this value as the owner parameter of the stored procedure.
                return ownerId;
            }
        }
    
        /// <summary>
        /// File type
        /// SRC - FileType
        /// </summary>
        [Caption("Fenvolin_Files_FileType")]
        [Description("Fenvolin_Files_FileTypeNameDescription")]
        public FileTypeProperty FileType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return fileType;
            }
        }
    
        /// <summary>
        /// Image index
        /// SRC - ImageIndex
        /// </summary>
        [Calculated]
        [PropertyRoleAttribute(PropertyRole.ImageIndex)]
        [Caption("Fenvolin_ImageIndex")]
        [Description("Fenvolin_Files_ImageIndexDescription")]
        public FileTypeImageIndexProperty ImageIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Marked Calculated and given no FieldName, so it is not read from a table column.
                return imageIndex;
            }
        }
    
        /// <summary>
        /// File date
        /// SRC - FileDate
        /// </summary>
        [IsRequired]
        [FieldName("FileDate")]
        [Caption("Fenvolin_Date")]
        [Description("Fenvolin_Files_FileDateDescription")]
        public FileDateFieldProperty FileDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Set from the source file's last write time with milliseconds trimmed, and
                // written back as the timestamp of files saved from the database.
                return fileDate;
            }
        }
    
        /// <summary>
        /// File size
        /// SRC - FileSize
        /// </summary>
        [IsRequired]
        [FieldName("FileSize")]
        [Caption("Fenvolin_Files_FileSize")]
        [Description("Fenvolin_Files_FileSizeDescription")]
        public FileSizeFieldProperty FileSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Loading from a file sets this to the file's length cast to int; StoreInDatabase
                // assigns the long length directly; moving to disk sets it to null.
                return fileSize;
            }
        }
    
        /// <summary>
        /// Attributes
        /// SRC - FileAttributes
        /// </summary>
        [IsRequired]
        [FieldName("FileAttributes")]
        [Caption("Fenvolin_Files_Attributes")]
        [Description("Fenvolin_Files_FileAttributesDescription")]
        public IntFieldProperty FileAttributes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Holds the file's attribute flags after a load, is reset to 0 by StoreInDatabase
                // and is set to null when the content moves to disk.
                return fileAttributes;
            }
        }
    
        /// <summary>
        /// FileData
        /// SRC - FileData
        /// </summary>
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [RefreshSQL("SELECT FileData FROM Views.ObjectFiles WHERE ID = @ID")]
        [FieldName("FileData")]
        [IsNullField("FileDataIsNull")]
        [ModifiedField("FileDataModified")]
        [Caption("Fenvolin_Data")]
        [Description("Fenvolin_Files_FileDataDescription")]
        [IsRequired]
        public FileDataFieldProperty FileData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Cleared to null when the content moves to disk, so for a disk-stored file this
                // field no longer holds the bytes.
                return fileData;
            }
        }
    
        /// <summary>
        /// Active flag
        /// SRC - IsActive
        /// </summary>
        [FieldName("IsActive")]
        [BooleanTrueValue(1)]
        [DefaultValue(false)]
        [BooleanFalseValue(0)]
        [Caption("Fenvolin_Files_FileIsActive")]
        [Description("Fenvolin_Files_FileIsActiveDescription")]
        public BoolFieldProperty IsActive
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Stored as 1 or 0 and false by default; SetActive changes it in the database
                // through a procedure, not through this property.
                return isActive;
            }
        }
    
        /// <summary>
        /// Link type identifier
        /// SRC - LinkTypeID
        /// </summary>
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [FieldName("LinkTypeID")]
        [Caption("Fenvolin_LinkedObjects_LinkTypeID")]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty LinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeId;
            }
        }
    
        /// <summary>
        /// Link type
        /// SRC - LinkType
        /// </summary>
        [FieldName("LinkTypeNotation")]
        [Caption("Fenvolin_LinkedObjects_LinkType")]
        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        [IsRequired]
        public StringFieldProperty LinkTypeNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeNotation;
            }
        }
    
        /// <summary>
        /// Link type comment
        /// SRC - LinkTypeComment
        /// </summary>
        [FieldName("LinkTypeComment")]
        [Caption("Fenvolin_Files_LinkTypeComment")]
        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        [IsRequired]
        public StringFieldProperty LinkTypeComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeComment;
            }
        }
    
        /// <summary>
        /// Link type UID
        /// SRC - LinkTypeUID
        /// </summary>
        [FieldName("LinkTypeUID")]
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        [IsRequired]
        public StringFieldProperty LinkTypeUID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeUid;
            }
        }
    
        /// <summary>
        /// Locker identifier
        /// SRC - LockerID
        /// </summary>
        [FieldName("LockerID")]
        [Prefix("Locker")]
        [Caption("Fenvolin_Files_LockerIdentifier")]
        [Description("Fenvolin_LangId_LockerIdentifierDescription")]
        public EmployeeLookupProperty LockerID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A non-null locker blocks both StoreAsExternalFile and StoreInDatabase.
                return lockerId;
            }
        }
    
        /// <summary>
        /// Locker name
        /// SRC - LockerName
        /// </summary>
        [FieldName("LockerName")]
        [Caption("Fenvolin_Files_Locker")]
        [Description("Fenvolin_Files_LockerNameDescription")]
        public StringFieldProperty LockerName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return lockerName;
            }
        }
    
        /// <summary>
        /// Lock date
        /// SRC - LockDate
        /// </summary>
        [FieldName("LockDate")]
        [Caption("Fenvolin_LangId_Locked")]
        [Description("Fenvolin_Files_LockedDescription")]
        public DateTimeFieldProperty LockDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return lockDate;
            }
        }
    
        /// <summary>
        /// Actuality
        /// SRC - Actuality
        /// </summary>
        [Caption("Fenvolin_Files_Actuality")]
        [Description("Fenvolin_LangId_ActualityDescription")]
        public ActualityProperty Actuality
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return actuality;
            }
        }
    
        /// <summary>
        /// Storage
        /// SRC - Storage
        /// </summary>
        [FieldName("IsExternal")]
        [Caption("Fenvolin_Files_Storage")]
        [Description("Fenvolin_Files_StorageDescription")]
        public StorageProperty Storage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Mapped to the IsExternal column, yet the storage checks in this class test
                // FilePath rather than this property.
                return storage;
            }
        }
    
        /// <summary>
        /// File path
        /// SRC - FilePath
        /// </summary>
        [FieldName("FilePath")]
        [Caption("Fenvolin_Files_FilePath")]
        [Description("Fenvolin_Files_FilePathDescription")]
        [MaxLength(260)]
        public StringFieldProperty FilePath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Limited to 260 characters; a null value means the content is kept in the
                // database.
                return filePath;
            }
        }
    
        #endregion Properties
            
    }

#pragma warning restore 1591

#endregion DB
    partial class File
    {
        /// <summary>
        /// Every initialized file is enqueued on the watcher, whatever its storage kind, once the
        /// base initialization has run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            Application.FileSystemWatcher.Enqueue(this);
        }

        /// <summary>
        /// Compares the byte length against the configured limit and throws NotSupportedException
        /// when it is exceeded. A file exactly at the limit passes, because the test is a strict
        /// greater-than.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CheckFileSize(long fileSize)
        {
            long maxFileSize = Application.General.MaxFileSize;

            if (fileSize > maxFileSize)
                throw new NotSupportedException(string.Format((string)(Translate)"<MaxFileSizeMessage>", (maxFileSize/1024/1024)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void PropertyEventHandler(object sender, PropertyEventArgs e)
        {
            // Events from any other property are ignored.
            if (sender == FileData)
            {
                switch (e.EventType)
                {
                    // Throwing here rejects an oversized file while it is being loaded into the
                    // database field; files kept on disk skip the check entirely.
                    case PropertyEventType.LoadingFromFile:
                        if (IsExternalFile) return;
                        var fi = new FileInfo(e.FileName);
                        CheckFileSize(fi.Length);
                        break;

                    case PropertyEventType.LoadedFromFile:
                        // A file kept on disk keeps its own metadata, so the only step taken is to
                        // queue it on the watcher again.
                        if (IsExternalFile)
                        {
                            Application.FileSystemWatcher.Enqueue(this);
                            return;
                        }

                        var loadedFile = new FileInfo(e.FileName);
                        // The size is checked again on the loaded file, so an oversized file still
                        // throws at this stage.
                        CheckFileSize(loadedFile.Length);
                        // NoMilliseconds is applied before storing, so FileDate does not hold the
                        // file's full time resolution.
                        FileDate.DirectValue = (loadedFile.LastWriteTime).NoMilliseconds();
                        FileSize.DirectValue = (int)loadedFile.Length;
                        FileAttributes.DirectValue = (int)loadedFile.Attributes;
                        // Only an empty name is replaced, so a name that is already set survives a
                        // reload of the content.
                        if (string.IsNullOrEmpty(Name.AsString))
                            Name.DirectValue = loadedFile.Name;
                        break;

                    // No action is needed before writing; all work happens once the file is
                    // written.
                    case PropertyEventType.SavingToFile:
                        break;

                    case PropertyEventType.SavedToFile:
                        // For a file kept on disk, the written copy takes the last write time of
                        // the source file at FilePath, and its attributes are reset to Normal,
                        // which clears flags such as read-only.
                        if (IsExternalFile)
                        {
                            var sourceFile = new FileInfo(ExternalFileName);
                            var writtenCopy = new FileInfo(e.FileName);
                            writtenCopy.LastWriteTime = sourceFile.LastWriteTime;
                            writtenCopy.Attributes = System.IO.FileAttributes.Normal;
                            Application.FileSystemWatcher.Enqueue(this);
                            return;
                        }

                        // For content kept in the database, the written file gets the stored
                        // FileDate as its timestamp. StoreAsExternalFile reaches this branch too,
                        // because FilePath is still null when it calls SaveToFile.
                        var writtenFile = new FileInfo(e.FileName);
                        writtenFile.LastWriteTime = FileDate.AsDateTime;
                        writtenFile.Attributes = System.IO.FileAttributes.Normal;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the base save handling first; after every save of a file kept on disk, the file is
        /// queued on the watcher again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SavedInternal()
        {
            base.SavedInternal();

            if (IsExternalFile)
                Application.FileSystemWatcher.Enqueue(this);
        }

        bool IsExternalFile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Depends only on FilePath, so clearing or setting FilePath switches every branch
                // in PropertyEventHandler at once.
                return !FilePath.IsNull;
            }
        }

        string ExternalFileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return FilePath.AsString;
            }
        }
        
        /// <summary>
        /// Needs a persisted, unmodified record, and throws NotSupportedException otherwise. The
        /// procedure receives the owner and file IDs, and Owner is then refreshed so it reflects
        /// what the procedure changed in the database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetActive()
        {
            if (IsNewItem || Modified)
                throw new NotSupportedException();

            Application.ProcExec("<SetActiveProcedure>",  true, "<OwnerIdParameter>", OwnerID.AsLongInt, "<FileIdParameter>", ID.AsLongInt);
            Owner.Refresh();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StoreAsExternalFile(string fileName)
        {
            // Refuses files already kept on disk, modified or new records, and locked files.
            if (IsExternalFile || Modified || IsNewItem || !LockerID.IsNull)
                throw new NotSupportedException();
            
            try
            {
                // The content is written to disk first, while FilePath is still null; the
                // SavedToFile handler therefore stamps the new file with FileDate and Normal
                // attributes. If this throws, no field has been changed yet.
                FileData.SaveToFile(fileName);
                // Size, date, attributes and data are nulled directly, so the database no longer
                // holds the content or its metadata.
                FileSize.DirectSetNull();
                FileDate.DirectSetNull();
                FileAttributes.DirectSetNull();
                FileData.DirectSetNull();
                // Setting the path is what turns IsExternalFile true from here on.
                FilePath.DirectValue = fileName;
                Save();
                // The new file on disk is queued for watching once the record is saved.
                Application.FileSystemWatcher.Enqueue(this);
            }
            finally 
            {
                // Cancel is called on every path, both after a successful Save and after an
                // exception from SaveToFile or Save.
                Cancel();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StoreInDatabase()
        {
            // The reverse preconditions apply: only a saved, unmodified, unlocked file kept on
            // disk can be moved into the database.
            if (!IsExternalFile || Modified || IsNewItem || !LockerID.IsNull)
                throw new NotSupportedException();
            
            try
            {
                var fileName = FilePath.AsString;
                // FilePath is cleared before LoadFromFile so that IsExternalFile is false during
                // the load events; the handler then applies the size limit and copies metadata. In
                // the other order, the external branch would skip the size check.
                FilePath.DirectSetNull();
                FileData.LoadFromFile(fileName);
                var fi = new System.IO.FileInfo(fileName);
                // These lines overwrite what the LoadedFromFile handler set: the size as the full
                // long length, the date again with milliseconds trimmed, and the attributes reset
                // to 0 rather than the file's flags.
                FileSize.DirectValue = fi.Length;
                FileDate.DirectValue = (fi.LastWriteTime).NoMilliseconds();
                FileAttributes.DirectValue = 0;
                Save();
            }
            finally
            {
                // Cancel is called whether the load and Save succeeded or either of them threw.
                Cancel();
            }
        }

        /// <summary>
        /// Статус внешнего файла
        /// </summary>
        public ExternalFileState ExternalState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return externalState;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // A plain assignment with no checks and no change notification.
                externalState = value;
            }
        }
    }
}
