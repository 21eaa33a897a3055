/*
 * Presents one file linked to an item of the product structure as a data object whose properties
 * are bound by attributes to named fields, joining the file's own metadata and lock fields with
 * the link type, component, assembly and parent-item fields of the same row. The constructor
 * creates every property with this object as its owner and sets the external state to none. File
 * type and icon index are not stored: they are computed on every read from the extension of the
 * file name. Initialization hands the object to the application's file system watcher. SetActive
 * works through the matching entry of the owner's file list and then refreshes the owner, while
 * both storage-moving members always throw.
 */
namespace Zenvidex.Fenvolin.Main.Explosion
{
	using Zenvidex.Fenvolin.Data;

	/// <summary>
	/// Implements IFile and ILinkedFile only through explicit members that return the same property
	/// objects as the public properties, so code holding either interface reads and writes the very
	/// same values.
	/// </summary>
	[Caption("Vogbit_Files_File")]
	internal class LinkedFile : DataObject, IFile, ILinkedFile
	{
		#region Свойства

		/// <summary>
		/// Идентификатор.
		/// </summary>
		[PropertyRole(PropertyRole.ID)]
		[IsKeyProperty]
		[IsRequired]
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_IDSTRING")]
		[FieldName("ID")]
		public IdentityFieldProperty ID => _id;

		/// <summary>
		/// Like every readonly backing field below, this is assigned once in the constructor; the
		/// public property only returns it, so the property object stays the same for the object's
		/// whole life.
		/// </summary>
		private readonly IdentityFieldProperty _id;

		/// <summary>
		/// Внешний ключ. Идентификатор объекта.
		/// </summary>
		[IsRequired]
		[FieldName("OwnerID")]
		[Caption("Vogbit_ObjectID")]
		[Description("Vogbit_Files_ObjectIdentifierDescription")]
		[BindParam("@OwnerID")]
		public IdFieldProperty OwnerID => _ownerId;

		private readonly IdFieldProperty _ownerId;

		/// <summary>
		/// Ссылка на файл.
		/// </summary>
		[FieldName("FileID")]
		[IsRequired]
		[IsKeyProperty]
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_Files_IDDescription")]
		[BizObjectListType(typeof(Files))]
		[PropertyAccess(PropertyAccess.None)]
		[DisplayProperty("FileName")]
		[FieldMapping("LockerID", "LockerID")]
		[FieldMapping("LockerName", "LockerName")]
		[FieldMapping("LockDate", "LockDate")]
		[FieldMapping("FileName", "Name")]
		[FieldMapping("FileSize", "FileSize")]
		[FieldMapping("FileDate", "FileDate")]
		[FieldMapping("FileAttributes", "FileAttributes")]
		public LookupFieldProperty FileID => _fileId;

		/// <summary>
		/// The FieldMapping pairs above tie the lock, name, size, date and attribute fields of this
		/// record to fields of the looked-up Files entry; SetActive searches the owner's file list
		/// by this value.
		/// </summary>
		private readonly LookupFieldProperty _fileId;

		/// <summary>
		/// Внешний ключ. Идентификатор владельца файла.
		/// </summary>
		[IsRequired]
		[FieldName("FileOwnerID")]
		[Caption("Vogbit_OwnerID")]
		[Description("Vogbit_OwnerID")]
		public IdFieldProperty FileOwnerID => _fileOwnerId;

		/// <summary>
		/// SetActive uses this value to choose which owner's file list to search, so it must match
		/// the owner the FileID belongs to.
		/// </summary>
		private readonly IdFieldProperty _fileOwnerId;

		/// <summary>
		/// Название файла.
		/// </summary>
		[IsRequired]
		[FieldName("FileName")]
		[Caption("Vogbit_Name")]
		[Description("Vogbit_Files_FileNameDescription")]
		[PropertyRole(PropertyRole.Caption)]
		[ImageIndexProperty("ImageIndex")]
		public StringFieldProperty FileName => _fileName;

		/// <summary>
		/// Both calculated properties read this name on every request; an empty or null name yields
		/// a null file type and an icon index of -1.
		/// </summary>
		private readonly StringFieldProperty _fileName;

		/// <summary>
		/// Тип файла (по расширению).
		/// </summary>
		[Calculated]
		[Caption("Vogbit_Files_FileType")]
		[Description("Vogbit_Files_FileTypeNameDescription")]
		public StringProperty FileType => _fileType;

		private readonly StringProperty _fileType;

		/// <summary>
		/// Индекс значка файла.
		/// </summary>
		[PropertyRole(PropertyRole.Default)]
		[Calculated]
		[Caption("Vogbit_ImageIndex")]
		[Description("Vogbit_Files_ImageIndexDescription")]
		public LongProperty ImageIndex => _imageIndex;

		private readonly LongProperty _imageIndex;

		/// <summary>
		/// Дата и время файла.
		/// </summary>
		[IsRequired]
		[FieldName("FileDate")]
		[Caption("Vogbit_Date")]
		[Description("Vogbit_Files_FileDateDescription")]
		public FileDateFieldProperty FileDate => _fileDate;

		private readonly FileDateFieldProperty _fileDate;

		/// <summary>
		/// Размер файла.
		/// </summary>
		[IsRequired]
		[FieldName("FileSize")]
		[Caption("Vogbit_Files_FileSize")]
		[Description("Vogbit_Files_FileSizeDescription")]
		public FileSizeFieldProperty FileSize => _fileSize;

		private readonly FileSizeFieldProperty _fileSize;

		/// <summary>
		/// Атрибуты файла.
		/// </summary>
		[IsRequired]
		[FieldName("FileAttributes")]
		[Caption("Vogbit_Files_Attributes")]
		[Description("Vogbit_Files_FileAttributesDescription")]
		public IntFieldProperty FileAttributes => _fileAttributes;

		private readonly IntFieldProperty _fileAttributes;

		/// <summary>
		/// Содержимое файла.
		/// </summary>
		[IsRequired]
		[FieldName("FileData")]
		[IsNullField("FileDataIsNull")]
		[ModifiedField("FileDataModified")]
		[Caption("Vogbit_Data")]
		[Description("Vogbit_Files_FileDataDescription")]
		public FileDataFieldProperty FileData => _fileData;

		/// <summary>
		/// The IsNullField and ModifiedField attributes name separate companion fields for the null
		/// state and the modified state of the content.
		/// </summary>
		private readonly FileDataFieldProperty _fileData;

		/// <summary>
		/// Признак того, что файл хранится во внешнем хранилище.
		/// </summary>
		[FieldName("IsExternal")]
		[Caption("Vogbit_Files_Storage")]
		[Description("Vogbit_Files_StorageDescription")]
		public StorageProperty Storage { get; private set; }

		/// <summary>
		/// Путь к файлу в хранилище.
		/// </summary>
		[FieldName("FilePath")]
		[Caption("Vogbit_Files_FilePath")]
		[Description("Vogbit_Files_FilePathDescription")]
		[MaxLength(260)]
		public StringFieldProperty FilePath { get; private set; }

		/// <summary>
		/// Признак активности файла.
		/// </summary>
		[FieldName("IsActive")]
		[Caption("Vogbit_Files_FileIsActive")]
		[Description("Vogbit_Files_FileIsActiveDescription")]
		[DefaultValue(0)]
		[BooleanTrueValue(1)]
		[BooleanFalseValue(0)]
		public BoolFieldProperty IsActive => _isActive;

		/// <summary>
		/// Stored as 1 for true and 0 for false, defaulting to 0. No member of this class assigns
		/// it; SetActive relies on Owner.Refresh for the changed value to show.
		/// </summary>
		private readonly BoolFieldProperty _isActive;

		/// <summary>
		/// Внешний ключ. Идентификатор типа объекта.
		/// </summary>
		[IsRequired]
		[FieldName("LinkTypeID")]
		[Caption("Vogbit_LinkedObjects_LinkTypeID")]
		[Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
		public LinkTypeLookupProperty LinkTypeID => _linkTypeID;

		/// <summary>
		/// Also exposed to ILinkedFile callers as LinkTypeID, next to FileID.
		/// </summary>
		private readonly LinkTypeLookupProperty _linkTypeID;

		/// <summary>
		/// Тип связанного объекта.
		/// </summary>
		[IsRequired]
		[FieldName("LinkTypeNotation")]
		[Caption("Vogbit_LinkedObjects_LinkType")]
		[Description("Vogbit_LinkedObjects_LinkTypeNameDescription")]
		public StringFieldProperty LinkTypeNotation => _linkTypeNotation;

		private readonly StringFieldProperty _linkTypeNotation;

		/// <summary>
		/// Описание типа файла.
		/// </summary>
		[IsRequired]
		[FieldName("LinkTypeComment")]
		[Caption("Vogbit_ComponentCollections_LinkTypeName")]
		[Description("Vogbit_Components_LinkTypeNameDescription")]
		public StringFieldProperty LinkTypeComment => _linkTypeComment;

		private readonly StringFieldProperty _linkTypeComment;

		/// <summary>
		/// GUID типа файла.
		/// </summary>
		[IsRequired]
		[FieldName("LinkTypeUID")]
		[Caption("Vogbit_GUID")]
		[Description("Vogbit_GUID")]
		public StringFieldProperty LinkTypeUID => _linkTypeUID;

		private readonly StringFieldProperty _linkTypeUID;

		/// <summary>
		/// Защищен для записи под данный идентификатор.
		/// </summary>
		[FieldName("LockerID")]
		[Caption("Vogbit_Files_LockerIdentifier")]
		[Description("Vogbit_LangId_LockerIdentifierDescription")]
		public IdFieldProperty LockerID => _lockerID;

		private readonly IdFieldProperty _lockerID;

		/// <summary>
		/// Захватчик объекта.
		/// </summary>
		[FieldName("LockerName")]
		[Caption("Vogbit_Files_Locker")]
		[Description("Vogbit_Files_LockerNameDescription")]
		public StringFieldProperty LockerName => _lockerName;

		private readonly StringFieldProperty _lockerName;

		/// <summary>
		/// Дата начала блокировки.
		/// </summary>
		[FieldName("LockDate")]
		[Caption("Vogbit_LangId_Locked")]
		[Description("Vogbit_Files_LockedDescription")]
		public DateTimeFieldProperty LockDate => _lockDate;

		private readonly DateTimeFieldProperty _lockDate;

		/// <summary>
		/// Признак актуальности данных.
		/// </summary>
		[Caption("Vogbit_Files_Actuality")]
		[Description("Vogbit_LangId_ActualityDescription")]
		public ActualityProperty Actuality => _actuality;

		/// <summary>
		/// Unlike the neighbouring fields, this one carries no FieldName attribute.
		/// </summary>
		private readonly ActualityProperty _actuality;

		/// <summary>
		/// Комментарий.
		/// </summary>
		[Caption("Vogbit_Comment")]
		[FieldName("Comment")]
		[Description("Vogbit_Comment")]
		public StringFieldProperty Comment => _comment;

		private readonly StringFieldProperty _comment;

		/// <summary>
		/// Внешний ключ. Идентификатор компонента.
		/// </summary>
		[DisplayProperty("NomenclatureNotation")]
		[Prefix("")]
		[Caption("Vogbit_Components_ComponentId")]
		[Description("Vogbit_Components_ComponentIdentifierDescription")]
		[FieldName("ComponentID")]
		[QuickMode(QuickModeType.Always)]
		public ComponentLookupProperty ComponentID => _componentID;

		/// <summary>
		/// This lookup has an empty Prefix, while the nomenclature, collection and owner lookups
		/// below use Nomenclature, Collection and OwnerNomenclature, the same words that start the
		/// field names of their notation and name properties.
		/// </summary>
		private readonly ComponentLookupProperty _componentID;

		/// <summary>
		/// Номер компонента.
		/// </summary>
		[Caption("Vogbit_Main_Explosion_ComponentNumber")]
		[Description("Vogbit_Main_Explosion_ComponentNumber")]
		[FieldName("ComponentNumber")]
		public StringFieldProperty ComponentNumber => _componentNumber;

		private readonly StringFieldProperty _componentNumber;

		/// <summary>
		/// Внешний ключ. Идентификатор объекта.
		/// </summary>
		[Prefix("Nomenclature")]
		[Caption("Vogbit_NomenclatureIdentifier")]
		[Description("Vogbit_NomenclatureIdentifier")]
		[FieldName("NomenclatureID")]
		[QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty NomenclatureID => _nomenclatureID;

		private readonly NomenclatureLookupProperty _nomenclatureID;

		/// <summary>
		/// Название объекта.
		/// </summary>
		[Caption("Vogbit_Main_ObjectNotation")]
		[Description("Vogbit_Main_ObjectNotation")]
		[FieldName("NomenclatureNotation")]
		public StringFieldProperty NomenclatureNotation => _nomenclatureNotation;

		private readonly StringFieldProperty _nomenclatureNotation;

		/// <summary>
		/// Наименование объекта.
		/// </summary>
		[Caption("Vogbit_Main_ObjectName")]
		[Description("Vogbit_Main_ObjectName")]
		[FieldName("NomenclatureName")]
		public StringFieldProperty NomenclatureName => _nomenclatureName;

		private readonly StringFieldProperty _nomenclatureName;

		/// <summary>
		/// Внешний ключ. Идентификатор сборочной единицы.
		/// </summary>
		[Prefix("Collection")]
		[Caption("Vogbit_Components_CollectionId")]
		[Description("Vogbit_Components_CollectionId")]
		[FieldName("CollectionID")]
		[QuickMode(QuickModeType.Always)]
		public ComponentCollectionLookupProperty CollectionID => _collectionID;

		private readonly ComponentCollectionLookupProperty _collectionID;

		/// <summary>
		/// Обозначение сборочной единицы.
		/// </summary>
		[Caption("Vogbit_Main_Explosion_CollectionNotation")]
		[Description("Vogbit_Main_Explosion_CollectionNotation")]
		[FieldName("CollectionNotation")]
		public StringFieldProperty CollectionNotation => _collectionNotation;

		private readonly StringFieldProperty _collectionNotation;

		/// <summary>
		/// Наименование сборочной единицы.
		/// </summary>
		[Caption("Vogbit_Main_Explosion_CollectionName")]
		[Description("Vogbit_Main_Explosion_CollectionName")]
		[FieldName("CollectionName")]
		public StringFieldProperty CollectionName => _collectionName;

		private readonly StringFieldProperty _collectionName;

		/// <summary>
		/// Внешний ключ. Идентификатор объекта - владельца.
		/// </summary>
		[Prefix("OwnerNomenclature")]
		[Caption("Vogbit_NomenclatureIdentifier")]
		[Description("Vogbit_NomenclatureIdentifier")]
		[FieldName("OwnerNomenclatureID")]
		[QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty OwnerNomenclatureID => _ownerNomenclatureID;

		/// <summary>
		/// The parent item of the row, with its notation and name held in the two fields that
		/// follow.
		/// </summary>
		private readonly NomenclatureLookupProperty _ownerNomenclatureID;

		/// <summary>
		/// Обозначение родительского объекта.
		/// </summary>
		[Caption("Vogbit_Main_Explosion_NomenclatureNotation")]
		[Description("Vogbit_Main_Explosion_NomenclatureNotation")]
		[FieldName("OwnerNomenclatureNotation")]
		public StringFieldProperty OwnerNomenclatureNotation => _ownerNomenclatureNotation;

		private readonly StringFieldProperty _ownerNomenclatureNotation;

		/// <summary>
		/// Наименование ролительского объекта.
		/// </summary>
		[Caption("Vogbit_Main_Explosion_NomenclatureName")]
		[Description("Vogbit_Main_Explosion_NomenclatureName")]
		[FieldName("OwnerNomenclatureName")]
		public StringFieldProperty OwnerNomenclatureName => _ownerNomenclatureName;

		private readonly StringFieldProperty _ownerNomenclatureName;

		#endregion

		#region Конструктор и деструктор

		/// <summary>
		/// Each property is created with this object as its owner before anything reads it. The two
		/// calculated properties get their GetValue handlers right after creation. The external
		/// state is set last through an IFile cast, because it exists only as an explicit interface
		/// member.
		/// </summary>
		public LinkedFile() : base()
		{
			#region Идентификатор

			_id = new IdentityFieldProperty(this);

			#endregion

			#region Идентификатор владельца

			_ownerId = new IdFieldProperty(this);

			#endregion

			#region Идентификатор владельца файла

			_fileOwnerId = new IdFieldProperty(this);

			#endregion

			#region Идентификатор файла

			_fileId = new LookupFieldProperty(this);

			#endregion

			#region Имя файла

			_fileName = new StringFieldProperty(this);

			#endregion

			#region Признак активности файла

			_isActive = new BoolFieldProperty(this);

			#endregion

			#region Тип файла (уникальное название)

			_fileType = new StringProperty(this);

			// Without this subscription the calculated file type has no source for its value; the
			// handler derives it from the file name at read time.
			FileType.EventHandler += FileTypeName_EventHandler;

			#endregion

			#region Индекс изображения 

			_imageIndex = new LongProperty(this);

			// Same pattern as the file type: the icon index is computed on each read, from the
			// same extension lookup.
			ImageIndex.EventHandler += ImageIndex_EventHandler;

			#endregion

			#region Дата и время файла

			_fileDate = new FileDateFieldProperty(this);

			#endregion

			#region Размер файла

			_fileSize = new FileSizeFieldProperty(this);

			#endregion

			#region Содержимое файла

			_fileData = new FileDataFieldProperty(this);

			#endregion

			#region Атрибуты файла

			_fileAttributes = new IntFieldProperty(this);

			#endregion

			#region Внешнее хранилище файла

			// Storage and FilePath have private setters, and these two constructor lines are the
			// only places in the class that assign them.
			Storage = new StorageProperty(this);

			#endregion

			#region Путь до файла

			FilePath = new StringFieldProperty(this);

			#endregion

			#region Идентификатор типа

			_linkTypeID = new LinkTypeLookupProperty(this);

			#endregion

			#region Тип

			_linkTypeNotation = new StringFieldProperty(this);

			#endregion

			#region Описание типа

			_linkTypeComment = new StringFieldProperty(this);

			#endregion

			#region GUID типа

			_linkTypeUID = new StringFieldProperty(this);

			#endregion

			#region Идентификатор захватчика

			_lockerID = new IdFieldProperty(this);

			#endregion

			#region Захватчик объекта

			_lockerName = new StringFieldProperty(this);

			#endregion

			#region Дата блокировки

			_lockDate = new DateTimeFieldProperty(this);

			#endregion

			#region Признак актуальности данных

			_actuality = new ActualityProperty(this);

			#endregion

			#region Комментарий

			_comment = new StringFieldProperty(this);

			#endregion

			#region Идентификатор компонента
			
			_componentID = new ComponentLookupProperty(this);

			#endregion

			#region Номер компонента

			_componentNumber = new StringFieldProperty(this);

			#endregion

			#region Идентификатор компонента

			_componentID = new ComponentLookupProperty(this);

			#endregion

			#region Номер компонента

			_componentNumber = new StringFieldProperty(this);

			#endregion

			#region Идентификатор объекта

			_nomenclatureID = new NomenclatureLookupProperty(this);

			#endregion

			#region Наименование объекта

			_nomenclatureName = new StringFieldProperty(this);

			#endregion

			#region Обозначение объекта

			_nomenclatureNotation = new StringFieldProperty(this);

			#endregion

			#region Идентификатор объекта

			_collectionID = new ComponentCollectionLookupProperty(this);

			#endregion

			#region Обозначение объекта

			_collectionNotation = new StringFieldProperty(this);

			#endregion

			#region Наименование объекта

			_collectionName = new StringFieldProperty(this);

			#endregion

			#region Идентификатор объекта

			_ownerNomenclatureID = new NomenclatureLookupProperty(this);

			#endregion

			#region Обозначение объекта

			_ownerNomenclatureNotation = new StringFieldProperty(this);

			#endregion

			#region Наименование объекта

			_ownerNomenclatureName = new StringFieldProperty(this);

			#endregion

			((IFile)this).ExternalState = ExternalFileState.OK;
		}

		#endregion

		/// <summary>
		/// Заполнение поля файла, как активного.
		/// </summary>
		public void SetActive()
		{
			// Fetches the file list of the owner given by FileOwnerID and searches it by file ID.
			// The field-name array and the value array are paired by position, so a file's ID
			// is matched against this record's FileID value.
			var files = Application.General.Files(FileOwnerID.AsLongInt).QuickSearch(
				new[] { World.ID },
				new object[] { FileID.AsLongInt });

			// Only the first match is activated. When the search returns null or an empty array,
			// no file is activated, but the owner is still refreshed.
			if (files != null && files.Length != 0)
				((IFile)files[0]).SetActive();

			// Runs whether or not a match was found, so the list that owns this record is
			// refreshed after every call.
			Owner.Refresh();
		}

		#region Методы

		/// <summary>
		/// Always throws NotSupportedException and never reads fileName, so callers working through
		/// IFile must be ready for that exception on linked files.
		/// </summary>
		public void StoreAsExternalFile(string fileName)
		{
			//Связанный файл ложить во внешнее хранилище нельзя.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Also unconditional: neither storage move is possible on this type, whatever the current
		/// Storage value.
		/// </summary>
		public void StoreInDatabase()
		{
			//Связанный файл переносить в базу данных нельзя.
			throw new System.NotSupportedException();
		}

		#endregion

		#region Интерфейсы

		#region IFile

		/// <summary>
		/// Each explicit IFile member returns the matching public property object. IFile.Name maps
		/// to FileName, so interface callers never see a separate name.
		/// </summary>
		IProperty IFile.ID => ID;

		IProperty IFile.Name => FileName;

		IProperty IFile.FileType => FileType;

		IProperty IFile.FileSize => FileSize;

		IProperty IFile.FileDate => FileDate;

		IProperty IFile.LockerID => LockerID;

		IProperty IFile.LockerName => LockerName;

		IProperty IFile.LockDate => LockDate;

		IProperty IFile.IsActive => IsActive;

		IProperty IFile.Storage => Storage;

		IProperty IFile.FilePath => FilePath;

		/// <summary>
		/// An explicit auto-property, reachable only through an IFile cast; the constructor sets it
		/// to None and nothing else in the class changes it.
		/// </summary>
		ExternalFileState IFile.ExternalState { get; set; }
		
		#endregion

		#region ILinkedFile

		/// <summary>
		/// ILinkedFile exposes only the file reference and the link type; the component and
		/// assembly fields are reachable only through the class.
		/// </summary>
		IProperty ILinkedFile.FileID => FileID;

		IProperty ILinkedFile.LinkTypeID => LinkTypeID;

		#endregion

		#endregion

		#region Переопределения

		/// <summary>
		/// The base initialization runs first, so the object is handed to the watcher queue only
		/// after the base has finished setting it up.
		/// </summary>
		protected override void InitializeInternal()
		{
			base.InitializeInternal();

			Application.FileSystemWatcher.Enqueue(this);
		}

		#endregion

		#region Обработчики

		/// <summary>
		/// Тип файла (по расширению).
		/// </summary>
		private void FileTypeName_EventHandler(object sender, PropertyEventArgs e)
		{
			// Answers only GetValue requests; for any other event type the arguments are left
			// untouched.
			if (e.EventType == PropertyEventType.Calculating)
			{
				if (!string.IsNullOrEmpty(FileName.AsString))
				{
					// FileInfo is used only to split off the extension, which includes the leading
					// dot: "report.pdf" gives ".pdf", and a name with no dot gives an empty
					// string. Building it does not touch the disk, but in .NET Framework a name
					// with characters not allowed in a path makes the constructor throw
					// ArgumentException.
					var info = new System.IO.FileInfo(FileName.AsString);
					// The entry returned for the extension supplies its ApplicationName as the
					// displayed file type.
					e.Value = Tools.FileExtensions.GetFileExtension(info.Extension).ApplicationName;
				}
				else
					e.Value = null;
			}
		}

		/// <summary>
		/// Индекс значка файла.
		/// </summary>
		private void ImageIndex_EventHandler(object sender, PropertyEventArgs e)
		{
			// Mirrors the file type handler, so the shown type and the icon always come from the
			// same extension entry.
			if (e.EventType == PropertyEventType.Calculating)
			{
				if (!string.IsNullOrEmpty(FileName.AsString))
				{
					var info = new System.IO.FileInfo(FileName.AsString);
					// Takes the icon index from the same extension entry that supplies the file
					// type; an empty or null name skips the lookup and returns -1.
					e.Value = Tools.FileExtensions.GetFileExtension(info.Extension).ImageIndex;
				}
				else
					e.Value = -1;
			}
		}

		#endregion	
	}
}
