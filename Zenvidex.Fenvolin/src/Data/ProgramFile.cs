/*
 * Data object describing one program file of the application: identifier, folder relative to the
 * executable folder, name, description, version, contents, system flag, size, modification date
 * and MD5 checksum. Each field is exposed as a field property that its attributes map to a
 * database column. When the contents are loaded from a disk file, a handler fills the descriptive
 * fields from that same file. System files can be neither edited nor deleted. Posting is refused
 * when the name is empty or holds invalid characters, or when a non-empty folder holds invalid
 * characters.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Карточка файла из набора программных файлов системы.
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_LangId_ProgramFile")]
    public sealed class ProgramFile: DataObject, IProgramFile
    {
        private readonly IdentityFieldProperty _id;
        private readonly StringFieldProperty _folder;
        private readonly StringFieldProperty _name;
        private readonly StringFieldProperty _description;
        private readonly StringFieldProperty _version;
        private readonly BlobFieldProperty _data;
        private readonly BoolFieldProperty _isSystem;
        private readonly FileSizeFieldProperty _fileSize;
        private readonly DateTimeFieldProperty _dateModified;
        private readonly StringFieldProperty _md5Sum;


        /// <summary>
        /// Создает экземпляр класса карточки файла.
        /// </summary>
        public ProgramFile()
        {
            // Every field property receives this object as its owner.
            _id = new IdentityFieldProperty(this);
            _folder = new StringFieldProperty(this);
            _name = new StringFieldProperty(this);
            _description = new StringFieldProperty(this);
            _version = new StringFieldProperty(this);
            _data = new BlobFieldProperty(this);
            // Subscribed right after _data is created, because Data returns that field;
            // subscribing any earlier would dereference a null field.
            Data.EventHandler += DataBeforeLoadingEventHandler;
            _isSystem = new BoolFieldProperty(this);
            _fileSize = new FileSizeFieldProperty(this);
            _dateModified = new DateTimeFieldProperty(this);
            _md5Sum = new StringFieldProperty(this);
        }


        /// <summary>
        /// Заначение поля ID - уникальный идентификатор карточки файла.
        /// </summary>
        [Caption("Fenvolin_IDSTRING")]
        [PropertyRole(PropertyRole.ID)]
        [FieldName("ID")]
        [IsRequired]
        [IsKeyProperty]
        [Description("Fenvolin_ProgramFiles_ProgramFileIdentifier")]
        [Generator("object_gen")]
        [ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
        public IdentityFieldProperty ID { get { return _id; } }

        /// <summary>
        /// Значение поля Folder - путь относительно папки с исполняемыми файлами, по которому размещается данный файл
        /// при установке приложения.
        /// </summary>
        [Caption("Fenvolin_LangId_ProgramFileIFolder")]
        [Description("Fenvolin_LangId_ProgramFileIFolder")]
        [FieldName("Folder")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public StringFieldProperty Folder { get { return _folder; } }

        /// <summary>
        /// Значение поля Name - имя файла программы. Имя файла должно быть не пустым и содержать
        /// все допустимые символы.
        /// </summary>
        [Description("Fenvolin_ProgramFiles_FileName")]
        [Caption("Fenvolin_ProgramFiles_FileName")]
        [FieldName("Name")]
        public StringFieldProperty Name { get { return _name; } }

        /// <summary>
        /// Значение поля Description - описание файла.
        /// </summary>
        [Description("Fenvolin_ProgramFiles_Description")]
        [Caption("Fenvolin_ProgramFiles_Description")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("Description")]
        public StringFieldProperty Description { get { return _description; } }

        /// <summary>
        /// Значение поля Version - версия файла.
        /// </summary>
        [FieldName("Version")]
        [Description("Fenvolin_ProgramFiles_Version")]
        [Caption("Fenvolin_ProgramFiles_Version")]
        public StringFieldProperty Version { get { return _version; } }

        /// <summary>
        /// Значение поля Data - содержимое файла. Совокупность файлов карточек ProgramFile
        /// представляет собой набор программных файлов системы, действующий на текущий момент.
        /// </summary>
        [PropertyAccess(PropertyAccess.Insert)]
        [ModifiedField("DataModified")]
        [Description("Fenvolin_ProgramFiles_Data")]
        [FieldName("Data")]
        [Caption("Fenvolin_ProgramFiles_Data")]
        [RefreshSQL("SELECT Data FROM [Views].[ProgramFiles] WHERE ID = @ID")]
        [IsNullField("DataIsNull")]
        public BlobFieldProperty Data { get { return _data; } }

        /// <summary>
        /// Значение поля IsSystem - признак системного программного файла. Системные программные файлы не подлежат
        /// удалению, а также их нельзя изменить вручную.
        /// </summary>
        [FieldName("IsSystem")]
        [DefaultValue(false)]
        [Caption("Fenvolin_ProgramFiles_IsSystem")]
        [Description("Fenvolin_ProgramFiles_IsSystem")]
        public BoolFieldProperty IsSystem { get { return _isSystem; } }

        /// <summary>
        /// Размер файла в байтах.
        /// </summary>
        [Caption("Fenvolin_Files_FileSize")]
        [FieldName("FileSize")]
        [Description("Fenvolin_Files_FileSizeDescription")]
        public FileSizeFieldProperty FileSize { get { return _fileSize; } }

        /// <summary>
        /// Дата последнего изменения файла.
        /// </summary>
        [Caption("Fenvolin_Date")]
        [Description("Fenvolin_Files_FileDateDescription")]
        [FieldName("DateModified")]
        public DateTimeFieldProperty DateModified { get { return _dateModified; } }

        /// <summary>
        /// Контрольная сумма MD5 для данного файла.
        /// </summary>
        [FieldName("MD5Sum")]
        [Description("Fenvolin_ProgramFiles_Checksum")]
        [Caption("Fenvolin_ProgramFiles_Checksum")]
        public StringFieldProperty MD5Sum { get { return _md5Sum; } }

        /// <summary>
        /// Запрашивает возможность модификации записи. Для системных файлов - всегда false.
        /// </summary>
        public override bool AllowEdit
        {
            // IsSystem is checked first, so a system file is never editable whatever the base
            // class allows. For other files the base rule decides.
            get { return !IsSystem.AsBoolean && base.AllowEdit; }
        }

        /// <summary>
        /// Запрашивает возможность удаления записи. Для системных файлов - всегда false.
        /// </summary>
        public override bool AllowDelete
        {
            // Same rule as AllowEdit: a system file can never be deleted.
            get { return !IsSystem.AsBoolean && base.AllowDelete; }
        }

        private void DataBeforeLoadingEventHandler(object sender, PropertyEventArgs e)
        {
            // Only LoadingFromFile is handled; every other property event on Data is ignored here.
            if (e.EventType == PropertyEventType.LoadingFromFile)
            {
                // Version and Description come from the file's version resource. When a value is
                // missing, for example in a file without version info, the current field value is
                // kept rather than cleared.
                var info = FileVersionInfo.GetVersionInfo(e.FileName);
                if (info.FileVersion != null)
                    Version.DirectValue = info.FileVersion;
                if (info.FileDescription != null)
                    Description.DirectValue = info.FileDescription;
                var fileInfo = new FileInfo(e.FileName);
                // Folder stays null unless the file lies under the entry assembly's folder, and
                // also when there is no entry assembly or it has no location.
                string fileFolder = null;
                var entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null && !string.IsNullOrEmpty(entryAssembly.Location) && fileInfo.Directory != null)
                {
                    var applicationFolder = new FileInfo(entryAssembly.Location).Directory;
                    if (applicationFolder != null && fileInfo.Directory.FullName.StartsWith(applicationFolder.FullName,
                        StringComparison.CurrentCultureIgnoreCase)
                        && (fileInfo.Directory.FullName.Length == applicationFolder.FullName.Length
                            || fileInfo.Directory.FullName[applicationFolder.FullName.Length] == Path.DirectorySeparatorChar
                            || applicationFolder.FullName.EndsWith(Path.DirectorySeparatorChar.ToString())))
                    {
                        // Example: with the application in C:\App and the file in
                        // C:\App\Plugins\Ru, the remainder is \Plugins\Ru and trimming gives
                        // Plugins\Ru. For a file directly in C:\App the remainder is empty, so
                        // Folder becomes an empty string.
                        fileFolder = fileInfo.Directory.FullName.Substring(applicationFolder.FullName.Length,
                            fileInfo.Directory.FullName.Length - applicationFolder.FullName.Length);
                        fileFolder = fileFolder.Trim(Path.DirectorySeparatorChar);
                    }
                }
                Name.DirectValue = fileInfo.Name;
                Folder.DirectValue = fileFolder;
                // A file loaded from disk is always marked as non-system, whatever the record held
                // before.
                IsSystem.DirectValue = false;
                // LastWriteTime is local time, and Length is the size in bytes of the file as it
                // is on disk now.
                DateModified.DirectValue = fileInfo.LastWriteTime;
                FileSize.DirectValue = fileInfo.Length;
                // The checksum is computed from the same disk file the contents are loaded from.
                MD5Sum.DirectValue = Zenvidex.Fenvolin.Data.Application.ComputeMD5(e.FileName);
            }
        }

        protected override void Posting()
        {
            // Both checks run before base.Posting, so an invalid record is never passed on. An
            // empty Folder is accepted, but an empty Name never is.
            if (string.IsNullOrEmpty(Name.AsString) || !PathEx.CheckFileNameChars(Name.AsString))
                throw new InvalidFileNameException(this, Name.AsString);
            if (!string.IsNullOrEmpty(Folder.AsString) && !PathEx.CheckFolderNameChars(Folder.AsString))
                throw new InvalidFolderNameException(this, Folder.AsString);
            base.Posting();
        }
    }
}
