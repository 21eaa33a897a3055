/*
 * Represents one link between a stored file and an owning record. Every column is a property
 * object created with this instance as its owner. FileType and ImageIndex have no stored column;
 * they are filled on demand from the file name's extension through the Calculating event, and
 * ExternalState likewise from IFile.ExternalState. The FileData handler adjusts the timestamp and
 * attributes of a copy written to disk, according to whether the content lives in the database or
 * at an external path. SetActive works only on a saved, unchanged item, and the IFile and
 * ILinkedFile members hand out the same property objects as the public properties.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.IO;
    using Zenvidex.Fenvolin.Tools;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Both interfaces are implemented explicitly, and each member returns the matching public
    /// property object. A caller that uses IFile or ILinkedFile therefore reads and writes the same
    /// state as code using the class directly.
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_Files_File")]
    public sealed class LinkedFile : DataObject, IFile, ILinkedFile
    {
        private readonly IdentityFieldProperty fID;
        private readonly IdFieldProperty fOwnerID;
        private readonly StringFieldProperty fFileName;
        private readonly LookupFieldProperty fFileID;
        private readonly IdFieldProperty fFileOwnerID;
        private readonly StringProperty fFileType;
        private readonly LongProperty fImageIndex;
        private readonly LongProperty fExternalState;
        private readonly FileDateFieldProperty fFileDate;
        private readonly FileSizeFieldProperty fFileSize;
        private readonly IntFieldProperty fFileAttributes;
        private readonly FileDataFieldProperty fFileData;
        private readonly BoolFieldProperty fIsActive;
        private readonly LinkTypeLookupProperty fLinkTypeID;
        private readonly StringFieldProperty fLinkTypeNotation;
        private readonly StringFieldProperty fLinkTypeComment;
        private readonly StringFieldProperty fLinkTypeUID;
        private readonly IdFieldProperty fLockerID;
        private readonly StringFieldProperty fLockerName;
        private readonly DateTimeFieldProperty fLockedDate;
        private readonly ActualityProperty fActuality;
        private readonly StringFieldProperty fComment;
        /// <summary>
        /// Unlike the fields above, these two are not readonly. They are assigned through the
        /// private setters of Storage and FilePath in the constructor.
        /// </summary>
        private StorageProperty fStorage;
        private StringFieldProperty fFilePath;
        /// <summary>
        /// Backs IFile.ExternalState. It is a plain field with no column attribute, and the
        /// constructor starts it at ExternalFileState.OK.
        /// </summary>
        private ExternalFileState extState;

        /// <summary>
        /// Each handler is subscribed just after its property is created. The subscription reads
        /// the property through its getter, so it must follow the field assignment, or the getter
        /// would return null and the += would throw.
        /// </summary>
        public LinkedFile()
            : base()
        {
            this.fID = new IdentityFieldProperty(this);
            this.fOwnerID = new IdFieldProperty(this);
            this.fFileID = new LookupFieldProperty(this);
            this.fFileOwnerID = new IdFieldProperty(this);
            this.fFileName = new StringFieldProperty(this);
            this.fIsActive = new BoolFieldProperty(this);
            this.fFileType = new StringProperty(this);
            this.FileType.EventHandler += new EventHandler<PropertyEventArgs>(this.FileTypeName_EventHandler);
            this.fImageIndex = new LongProperty(this);
            this.ImageIndex.EventHandler += new EventHandler<PropertyEventArgs>(this.ImageIndex_EventHandler);
            this.fExternalState = new LongProperty(this);
            this.ExternalState.EventHandler += new EventHandler<PropertyEventArgs>(this.ExternalState_EventHandler);
            this.fFileDate = new FileDateFieldProperty(this);
            this.fFileSize = new FileSizeFieldProperty(this);
            this.fFileData = new FileDataFieldProperty(this);
            this.FileData.EventHandler += new EventHandler<PropertyEventArgs>(this.PropertyEventHandler);
            this.fFileAttributes = new IntFieldProperty(this);
            this.fLinkTypeID = new LinkTypeLookupProperty(this);
            this.fLinkTypeNotation = new StringFieldProperty(this);
            this.fLinkTypeComment = new StringFieldProperty(this);
            this.fLinkTypeUID = new StringFieldProperty(this);
            this.fLockerID = new IdFieldProperty(this);
            this.fLockerName = new StringFieldProperty(this);
            this.fLockedDate = new DateTimeFieldProperty(this);
            this.fActuality = new ActualityProperty(this);
            this.fComment = new StringFieldProperty(this);

            // These go through the private setters rather than the fields, which is why fStorage
            // and fFilePath cannot be readonly.
            this.Storage = new StorageProperty(this);
            this.FilePath = new StringFieldProperty(this);

            ((IFile)this).ExternalState = ExternalFileState.OK;
        }
        /// <summary>
        /// Primary key of the link row, with its value produced by the object_gen generator. FileID
        /// is also marked IsKeyProperty, so both take part in key handling.
        /// </summary>
        [Generator("object_gen")]
        [IsRequired]
        [ObjectType(SystemObjectTypes.LinkedFiles)]
        [IsKeyProperty]
        [FieldName("ID")]
        [Description("Fenvolin_IDSTRING")]
        [Caption("Fenvolin_IDSTRING")]
        [PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID
        {
            get { return this.fID; }
        }
        [FieldName("OwnerID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [PropertyRole(PropertyRole.OwnerID)]
        [Description("Fenvolin_Files_ObjectIdentifierDescription")]
        [Caption("Fenvolin_ObjectID")]
        [IsRequired]
        [BindParam("@OwnerID")]
        public IdFieldProperty OwnerID
        {
            get { return this.fOwnerID; }
        }
        [Description("Fenvolin_Files_FileNameDescription")]
        [FieldName("FileName")]
        [Caption("Fenvolin_Name")]
        [PropertyRole(PropertyRole.Caption)]
        [IsRequired]
        [ImageIndexProperty("ImageIndex")]
        public StringFieldProperty FileName
        {
            get { return this.fFileName; }
        }
        [DisplayProperty("FileName")]
        [BizObjectListType(typeof(Data.Files))]
        [ObjectType(SystemObjectTypes.Files)]
        [QuickMode(QuickModeType.Never)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Files_FileID")]
        [Description("Fenvolin_Files_IDDescription")]
        [IsRequired]
        [FieldName("FileID")]
        [IsKeyProperty]
        [RefreshSQL("SELECT Name, FileSize, FileDate, FileAttributes, LockerID, LockerName, LockDate, OwnerID FROM Views.ObjectFiles WHERE ID = @ID")]
        [FieldMapping("FileName", "Name")]
        [FieldMapping("FileSize", "FileSize")]
        [FieldMapping("FileDate", "FileDate")]
        [FieldMapping("FileAttributes", "FileAttributes")]
        [FieldMapping("LockerID", "LockerID")]
        [FieldMapping("LockerName", "LockerName")]
        [FieldMapping("LockDate", "LockDate")]
        [FieldMapping("FileOwnerID", "OwnerID")]
        public LookupFieldProperty FileID
        {
            get { return this.fFileID; }
        }
        /// <summary>
        /// Owner of the linked file itself, filled from the OwnerID column by the FileID refresh
        /// mapping. OwnerID above, by contrast, is the record this link belongs to.
        /// </summary>
        [ObjectType(SystemObjectTypes.Objects)]
        [FieldName("FileOwnerID")]
        [IsRequired]
        [Caption("Fenvolin_LinkedFiles_FileOwnerID")]
        [Description("Fenvolin_LinkedFiles_FileOwnerIdentifier")]
        public IdFieldProperty FileOwnerID
        {
            get { return this.fFileOwnerID; }
        }
        /// <summary>
        /// Calculated with no FieldName, so nothing is stored. Each read raises Calculating, which
        /// FileTypeName_EventHandler answers from the extension of FileName.
        /// </summary>
        [Description("Fenvolin_Files_FileTypeNameDescription")]
        [Caption("Fenvolin_Files_FileType")]
        [Calculated]
        public StringProperty FileType
        {
            get { return this.fFileType; }
        }
        /// <summary>
        /// FileName names this property through ImageIndexProperty, so the icon shown beside the
        /// name comes from ImageIndex_EventHandler's lookup.
        /// </summary>
        [PropertyRole(PropertyRole.ImageIndex)]
        [Description("Fenvolin_Files_ImageIndexDescription")]
        [Caption("Fenvolin_ImageIndex")]
        [Calculated]
        public LongProperty ImageIndex
        {
            get { return this.fImageIndex; }
        }
        /// <summary>
        /// Calculated with no FieldName: each read answers IFile.ExternalState, the state of the
        /// external copy, as a number.
        /// </summary>
        [Description("Fenvolin_Files_ExternalStateDescription")]
        [Caption("Fenvolin_Files_ExternalState")]
        [Calculated]
        public LongProperty ExternalState
        {
            get { return this.fExternalState; }
        }
        [Caption("Fenvolin_Date")]
        [IsRequired]
        [Description("Fenvolin_Files_FileDateDescription")]
        [FieldName("FileDate")]
        public FileDateFieldProperty FileDate
        {
            get { return this.fFileDate; }
        }
        [Caption("Fenvolin_Files_FileSize")]
        [Description("Fenvolin_Files_FileSizeDescription")]
        [FieldName("FileSize")]
        [IsRequired]
        public FileSizeFieldProperty FileSize
        {
            get { return this.fFileSize; }
        }
        [Caption("Fenvolin_Files_Attributes")]
        [Description("Fenvolin_Files_FileAttributesDescription")]
        [FieldName("FileAttributes")]
        [IsRequired]
        public IntFieldProperty FileAttributes
        {
            get { return this.fFileAttributes; }
        }
        [Caption("Fenvolin_Data")]
        [IsRequired]
        [Description("Fenvolin_Files_FileDataDescription")]
        [FieldName("FileData")]
        [ModifiedField("FileDataModified")]
        [IsNullField("FileDataIsNull")]
        [RefreshSQL("SELECT FileData FROM Views.ObjectFiles WHERE ID = @FileID")]
        public FileDataFieldProperty FileData
        {
            get { return this.fFileData; }
        }
        /// <summary>
        /// Stored as 1 for true and 0 for false, and a new item defaults to 0. SetActive changes it
        /// on the server through a stored procedure.
        /// </summary>
        [Caption("Fenvolin_Files_FileIsActive")]
        [Description("Fenvolin_Files_FileIsActiveDescription")]
        [FieldName("IsActive")]
        [BooleanTrueValue(1)]
        [BooleanFalseValue(0)]
        [DefaultValue(0)]
        public BoolFieldProperty IsActive
        {
            get { return this.fIsActive; }
        }

        /// <summary>
        /// Editable only on insert or edit. The notation, comment and UID columns below describe
        /// the chosen link type.
        /// </summary>
        [Caption("Fenvolin_LinkedObjects_LinkTypeID")]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        [FieldName("LinkTypeID")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public LinkTypeLookupProperty LinkTypeID
        {
            get { return this.fLinkTypeID; }
        }
        [FieldName("LinkTypeNotation")]
        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        [IsRequired]
        [Caption("Fenvolin_LinkedObjects_LinkType")]
        public StringFieldProperty LinkTypeNotation
        {
            get { return this.fLinkTypeNotation; }
        }
        [Caption("Fenvolin_LinkedFiles_LinkTypeComment")]
        [Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
        [IsRequired]
        [FieldName("LinkTypeComment")]
        public StringFieldProperty LinkTypeComment
        {
            get { return this.fLinkTypeComment; }
        }
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        [FieldName("LinkTypeUID")]
        [IsRequired]
        public StringFieldProperty LinkTypeUID
        {
            get { return this.fLinkTypeUID; }
        }
        /// <summary>
        /// Refers to an employee record. LockerID, LockerName and LockDate are all overwritten by
        /// the FileID refresh mapping, and the LockDate column feeds the fLockedDate field.
        /// </summary>
        [ObjectType(SystemObjectTypes.Employees)]
        [Caption("Fenvolin_Files_LockerIdentifier")]
        [Description("Fenvolin_LangId_LockerIdentifierDescription")]
        [FieldName("LockerID")]
        public IdFieldProperty LockerID
        {
            get { return this.fLockerID; }
        }
        [FieldName("LockerName")]
        [Caption("Fenvolin_Files_Locker")]
        [Description("Fenvolin_Files_LockerNameDescription")]
        public StringFieldProperty LockerName
        {
            get { return this.fLockerName; }
        }
        [Description("Fenvolin_Files_LockedDescription")]
        [FieldName("LockDate")]
        [Caption("Fenvolin_LangId_Locked")]
        public DateTimeFieldProperty LockDate
        {
            get { return this.fLockedDate; }
        }
        [Caption("Fenvolin_Files_Actuality")]
        [Description("Fenvolin_LangId_ActualityDescription")]
        public ActualityProperty Actuality
        {
            get { return this.fActuality; }
        }
        [FieldName("Comment")]
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_Comment")]
        public StringFieldProperty Comment
        {
            get { return this.fComment; }
        }

        /// <summary>
        /// Bound to the IsExternal column. Its AsStorageType value decides which branch
        /// PropertyEventHandler takes when a copy is saved.
        /// </summary>
        [FieldName("IsExternal")]
        [Caption("Fenvolin_Files_Storage")]
        [Description("Fenvolin_Files_StorageDescription")]
        public StorageProperty Storage
        {
            get { return this.fStorage; }
            private set { this.fStorage = value; }
        }
        /// <summary>
        /// For externally stored files, PropertyEventHandler reads the source file's last-write
        /// time from this path.
        /// </summary>
        [FieldName("FilePath")]
        [Description("Fenvolin_Files_FilePathDescription")]
        [Caption("Fenvolin_Files_FilePath")]
        public StringFieldProperty FilePath
        {
            get { return this.fFilePath; }
            private set { this.fFilePath = value; }
        }

        /// <summary>
        /// Base initialization runs first, then this object is queued with the application's
        /// FileSystemWatcher. The queueing happens every time InitializeInternal runs.
        /// </summary>
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();

            this.Application.FileSystemWatcher.Enqueue(this);
        }

        /// <summary>
        /// Acts only when FileData reports SavedToFile, and e.FileName names the copy just written.
        /// In both branches the copy's attributes are set to Normal, which clears flags such as
        /// ReadOnly or Hidden. Any storage type other than Database or External throws
        /// NotSupportedException after the copy already exists.
        /// </summary>
        private void PropertyEventHandler(object sender, PropertyEventArgs e)
        {
            if (sender == this.FileData)
            {
                if (e.EventType == PropertyEventType.SavedToFile)
                {
                    switch (this.Storage.AsStorageType)
                    {
                        case StorageType.Database:
                            {
                                FileInfo destInfo = new FileInfo(e.FileName);
                                // For database content the stored FileDate becomes the copy's
                                // modification time. Setting a time on a path that does not exist
                                // throws.
                                destInfo.LastWriteTime = this.FileDate.AsDateTime;
                                destInfo.Attributes = System.IO.FileAttributes.Normal;
                                break;
                            }
                        case StorageType.External:
                            {
                                // For external content the copy takes its time from the source
                                // file on disk, so the stored FileDate plays no part here.
                                FileInfo sourceInfo = new FileInfo(this.FilePath.AsString);
                                FileInfo destInfo = new FileInfo(e.FileName);
                                destInfo.LastWriteTime = sourceInfo.LastWriteTime;
                                destInfo.Attributes = System.IO.FileAttributes.Normal;
                                break;
                            }
                        default:
                            throw new System.NotSupportedException();
                    }
                }
            }
        }

        /// <summary>
        /// Precondition: the item must be saved and unmodified, otherwise NotSupportedException is
        /// thrown. This ensures spFILE_Activate works on the row as stored, not on pending edits.
        /// The procedure receives the owner and this link's ID, and Owner is refreshed afterwards
        /// to re-read the result.
        /// </summary>
        public void SetActive()
        {
            if (this.IsNewItem || this.Modified)
            {
                throw new NotSupportedException();
            }
            this.Application.ProcExec("spFILE_Activate", true,
                                      "ownerId", this.OwnerID.AsLongInt,
                                      "fileId", this.ID.AsLongInt);
            this.Owner.Refresh();
        }

        /// <summary>
        /// The link only shows a file of FileOwnerID, so the move is done by that file in its
        /// owner's Files list, and this list is then read again.
        /// </summary>
        public void StoreAsExternalFile(string fileName)
        {
            this.LinkedFileOfOwner().StoreAsExternalFile(fileName);
            this.Owner.Refresh();
        }

        public void StoreInDatabase()
        {
            this.LinkedFileOfOwner().StoreInDatabase();
            this.Owner.Refresh();
        }

        private File LinkedFileOfOwner()
        {
            Files files = this.Application.General.Files(this.FileOwnerID.AsLongInt);
            for (int i = 0; i < files.Count; i++)
            {
                if (files[i].ID.AsLongInt == this.FileID.AsLongInt)
                    return files[i];
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handles only Calculating events. FileInfo.Extension takes the text from the last dot, so
        /// "report.pdf" gives ".pdf", and that extension is looked up for its ApplicationName. A
        /// null or empty FileName yields null. A name containing characters invalid in a path makes
        /// the FileInfo constructor throw.
        /// </summary>
        private void FileTypeName_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType == PropertyEventType.Calculating)
            {
                if (!String.IsNullOrEmpty(this.FileName.AsString))
                {
                    FileInfo info = new FileInfo(this.FileName.AsString);
                    e.Value = Zenvidex.Fenvolin.Tools.FileExtensions.GetFileExtension(info.Extension).ApplicationName;
                }
                else
                {
                    e.Value = null;
                }
            }
        }
        /// <summary>
        /// Uses the same extension lookup as FileTypeName_EventHandler but returns ImageIndex. For
        /// example, "archive.tar.gz" gives ".gz", so only the last extension picks the icon. When
        /// there is no file name the value is -1.
        /// </summary>
        private void ImageIndex_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType == PropertyEventType.Calculating)
            {
                if (!String.IsNullOrEmpty(this.FileName.AsString))
                {
                    FileInfo info = new FileInfo(this.FileName.AsString);
                    e.Value = Zenvidex.Fenvolin.Tools.FileExtensions.GetFileExtension(info.Extension).ImageIndex;
                }
                else
                {
                    e.Value = -1;
                }
            }
        }

        private void ExternalState_EventHandler(object sender, PropertyEventArgs e)
        {
            if (e.EventType == PropertyEventType.Calculating)
                e.Value = (long)this.extState;
        }

        #region IFile Members

        /// <summary>
        /// Each IFile member returns the class's own property object. IFile.Name maps to FileName.
        /// </summary>
        IProperty IFile.ID
        {
            get { return this.ID; }
        }
        IProperty IFile.Name
        {
            get { return this.FileName; }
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
        /// Not a column-bound property: reads and writes go straight to extState.
        /// </summary>
        ExternalFileState IFile.ExternalState
        {
            get { return this.extState; }
            set { this.extState = value; }
        }
        #endregion
        #region ILinkedFile Members

        /// <summary>
        /// Exposes the link's two lookups, the target file and the link type, to code that works
        /// through ILinkedFile.
        /// </summary>
        IProperty ILinkedFile.FileID
        {
            get { return this.FileID; }
        }
        IProperty ILinkedFile.LinkTypeID
        {
            get { return this.LinkTypeID; }
        }
        #endregion
    }
}
