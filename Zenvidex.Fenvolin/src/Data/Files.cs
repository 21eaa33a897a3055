/*
 * Keeps the list of files attached to one owner record and moves their contents between the
 * database and a local working folder. The list loads file metadata through a query filtered by
 * owner and leaves the file content unloaded. Changes are written back through stored procedures.
 * A cached locker ID decides what each operation may do: it is read lazily from the database and
 * read again after every lock or unlock. Checkout locks and then writes files to disk, CheckIn
 * reads them back and then unlocks, and OpenFile picks one of these before it launches the file
 * with a shell verb.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// The OwnerID parameter defaults to -1, which GetOwnerId treats as absent and resolves from
	/// the ID parameter instead.
	/// </summary>
	[ComVisible(false), Caption("Vogbit_Files_Files"), Param("OwnerID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.ObjectFiles)]
    public sealed class Files : BaseObjectList<File>, IFiles, IFileStore
    {
        /// <summary>
        /// Holds the locker's user ID: -2 means not read yet, -1 means no one holds the lock, and
        /// any other value is the user who holds it.
        /// </summary>
        private long _lockerId;
        /// <summary>
        /// Null or empty means the folder comes from the application's FilePath setting, as
        /// WorkingFolder shows.
        /// </summary>
        private string _workingFolder;

        public Files()
        {
            _lockerId = -2;
        }

        public PropertyDef Name { get { return PropertyDefs["Name"]; } }

        public PropertyDef OwnerID { get { return PropertyDefs["OwnerID"]; } }

        public PropertyDef FileType { get { return PropertyDefs["FileType"]; } }

        public PropertyDef ImageIndex { get { return PropertyDefs["ImageIndex"]; } }

        public PropertyDef FileDate { get { return PropertyDefs["FileDate"]; } }

        public PropertyDef FileSize { get { return PropertyDefs["FileSize"]; } }

        public PropertyDef FileAttributes { get { return PropertyDefs["FileAttributes"]; } }
        
        public PropertyDef FileData { get { return PropertyDefs["FileData"]; } }
        
        public PropertyDef Storage { get { return PropertyDefs["Storage"]; } }
        
        public PropertyDef FilePath { get { return PropertyDefs["FilePath"]; } }

        public PropertyDef IsActive { get { return PropertyDefs["IsActive"]; } }

        public PropertyDef LinkTypeID { get { return PropertyDefs["LinkTypeID"]; } }

        public PropertyDef LinkTypeNotation { get { return PropertyDefs["LinkTypeNotation"]; } }
        public PropertyDef LinkTypeComment { get { return PropertyDefs["LinkTypeComment"]; } }
        public PropertyDef LinkTypeUID { get { return PropertyDefs["LinkTypeUID"]; } }

        public PropertyDef LockerID { get { return PropertyDefs["LockerID"]; } }
        public PropertyDef LockerName { get { return PropertyDefs["LockerName"]; } }
        public PropertyDef LockDate { get { return PropertyDefs["LockDate"]; } }

        public PropertyDef Actuality { get { return PropertyDefs["Actuality"]; } }
        


        /// <summary>
        /// The commands bind named parameters from the item being written, so each parameter name
        /// must match a property of the file item.
        /// </summary>
        protected override void Created()
        {
            base.Created();
            InsertSQL = "exec OBJ_APPENDFILES :OwnerID, :FileData";
            UpdateSQL = "exec OBJ_UPDATEFILES :ID, :OwnerID, :FilePath, :FileData, :LinkTypeID";
            DeleteSQL = "exec OBJ_REMOVEFILES :ID, :OwnerID";
        }

        /// <summary>
        /// The list query never loads file content: FileData comes back as a typed null. Two flags
        /// report instead whether the stored FileData is null and whether a FilePath is set.
        /// RefreshSqlQuery is cloned before the owner filter is added and is filtered by ID
        /// instead, so it reads a single row again. The main query returns the owner's rows sorted
        /// by name.
        /// </summary>
        protected override void BuildQuery()
        {
			base.BuildQuery();
			SelectQuery sq = SqlQuery.CreateSelectQuery();
            QB.Schema.Views.ObjectFiles t = sq.From.AddView<QB.Schema.Views.ObjectFiles>("ObjectFiles");
			sq.Columns.Add(t.ID);
			sq.Columns.Add(t.OwnerID);
			sq.Columns.Add(t.Name);
			sq.Columns.Add(t.FileDate);
			sq.Columns.Add(t.FileSize);
			sq.Columns.Add(t.FileAttributes);
			sq.Columns.Add(Null.CastAs(PropertyType.Binary), "FileData");
            sq.Columns.Add(0.CastAs(PropertyType.Boolean), "FileDataModified");
			sq.Columns.Add(Case.When(t.FileData.IsNull()).Then(1).Else(0).End().CastAs(PropertyType.Boolean), "FileDataIsNull");
			sq.Columns.Add(Case.When(t.FilePath.IsNull()).Then(0).Else(1).End().CastAs(PropertyType.Boolean), "FilePathContent");
			sq.Columns.Add(t.FilePath);
            sq.Columns.Add(t.IsActive);
			sq.Columns.Add(t.LinkTypeID);
			sq.Columns.Add(t.LinkTypeNotation);
			sq.Columns.Add(t.LinkTypeComment);
			sq.Columns.Add(t.LinkTypeUID);
			sq.Columns.Add(t.LockerID);
			sq.Columns.Add(t.LockerName);
			sq.Columns.Add(t.LockDate);
			RefreshSqlQuery = sq.Owner.MainQuery.Clone();
			SelectQuery qr = RefreshSqlQuery.TopLevelUnion.FirstQuery;
			qr.Where.EqualTo(new Expression(qr.From[0].Columns["ID"]),
				qr.Parameters.Add("ID", PropertyType.LongInt));
			sq.Where.EqualTo(t.OwnerID, sq.Parameters.Add("OwnerID", PropertyType.LongInt));
			sq.OrderBy.Add(t.Name, SortOrder.Ascending);
			SelectSqlQuery = sq.Owner.MainQuery;

        }



        /// <summary>
        /// Creates an unsaved item that points at a file on disk instead of copying its bytes in.
        /// The name is the bare file name, and the date and size come from the file, with the date
        /// cut to whole seconds.
        /// </summary>
        public File AddExternal(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                throw new ArgumentException("FilePath cant be empty");

            if (!System.IO.File.Exists(filePath))
                throw new FileNotFoundException(string.Format((string)(Translate)"File_FileDoesntExist", filePath), filePath);

            FileInfo fi = new FileInfo(filePath);
            File f = AddNew();
            f.Name.AsString = Path.GetFileName(filePath);
            f.FilePath.DirectValue = filePath;
            f.FileDate.DirectValue = fi.LastWriteTime.NoMilliseconds();
            f.FileSize.DirectValue = fi.Length;
            return f; 
        }

        public string WorkingFolder
        {
            get
            {
                // Falls back to the application's FilePath setting with any trailing separator
                // removed.
                if (string.IsNullOrEmpty(_workingFolder))
                    return this.Application["FilePath"].AsString.TrimEnd(Path.DirectorySeparatorChar);
                else
                    return _workingFolder;
            }
            set
            {
                // Null or empty clears the override, while a non-empty path must already exist.
                if (!string.IsNullOrEmpty(value) && !new DirectoryInfo(value).Exists)
                    throw new DirectoryNotFoundException();
                else
                    if (_workingFolder == value)
                        return;
                string v = value;
                if (v!=null)
                    v = v.TrimEnd(Path.DirectorySeparatorChar);
                // The comparison uses the trimmed value. So setting "C:\Work\" when "C:\Work" is
                // stored passes the first check, trims to the same value, and raises no event.
                if (v != _workingFolder)
					try
					{
						_workingFolder = v;
					}
					finally
					{
						// Bound views reset because every file in the list now resolves to a path
						// in a different folder.
						OnListChangedEvent(ListChangedType.Reset, -1, -1);
					}
            }
        }

        /// <summary>
        /// Accepts only a bare file name, so a stored name such as "..\x.txt" or "sub\x.txt" cannot
        /// place a file outside the working folder; null passes through unchanged.
        /// </summary>
        private static string GetLocalFileName(string name)
        {
            if (name == null)
                return name;
            if (name == "." || name == ".." || Path.GetFileName(name) != name)
                throw new ArgumentException("Invalid file name: " + name);
            return name;
        }

        private void UpdateLock()
        {
            // Reads the LockerID of the first file row for the owner, and rows whose ID is not
            // above zero are excluded. A database null is cached as -1, meaning unlocked.
            KeyValueList d = Application.SqlQuery("select LockerID from ObjectFiles where OwnerID=:OwnerID and ID>0", false, "OwnerID", GetOwnerId());
            if (d[0].Value == DBNull.Value)
                _lockerId = -1;
            else
                _lockerId = d[0].Value.ToLongInt();
        }

        private long LockerId
        {
            get
            {
                // The value is read only on first use and again after Lock or Unlock, so changes
                // made by other users are not seen in between.
                if (_lockerId == -2)
                    UpdateLock();
                return _lockerId;
            }
        }

        public bool AllowLock()
        {
            // Lockable only when no one holds the lock, the current user included.
            return LockerId < 0;
        }

        public bool AllowUnlock()
        {
            return LockerId == Application.CurrentUserId;
        }

        public bool AllowCheckIn()
        {
            return AllowUnlock();
        }

        public bool AllowCheckout()
        {
            return AllowLock();
        }

        /// <summary>
        /// A negative OwnerID parameter, such as the default -1, is resolved by looking up the
        /// ObjectFiles ID whose RootID equals the ID parameter.
        /// </summary>
        private long GetOwnerId() 
        {
            long ownerId = Params["OwnerID"].AsLongInt;
            if (ownerId < 0)
                ownerId = (Application.GetScalar("select ID from ObjectFiles where RootID=" + Params["ID"].AsLongInt.ToString())).ToLongInt();
            return ownerId;
        }

        public void Lock()
        {
            try
            {
                Application.ProcExec("OBJ_FILES_LOCK", true , "OwnerID", GetOwnerId());
            }
            finally
            {
                // Runs whether or not the procedure succeeded, so the list and the cached locker
                // are read again from the database either way.
                Refresh();
                UpdateLock();
            }
        }

        public void Unlock()
        {
            try
            {
                Application.ProcExec("OBJ_FILES_UNLOCK", true, "OwnerID", GetOwnerId());
            }
            finally
            {
                // As in Lock, the reload happens whether or not the procedure succeeded.
                Refresh();
                UpdateLock();
            }

        }

        /// <summary>
        /// Writes file contents into the working folder, and which files get written depends on who
        /// holds the lock.
        /// </summary>
        public void SaveToDisk()
        {
            try
            {
                for (int i = 0; i < Count; i++)
                {
                    File f = this[i];
                    string fn = Path.Combine(WorkingFolder, GetLocalFileName(f.Name.AsString));
                    // Without the lock the disk copy is only a view. Every file that has content
                    // is written, replacing any local copy.
                    if (LockerId != Application.CurrentUserId)
                    {
                        if (f.Actuality.AsInteger != (int)Data.Actuality.MissedOnArchive)
                            f.FileData.SaveToFile(fn);
                    }
                    else
                    {
                        // The lock holder may have local edits, so only files whose disk copy is
                        // stale or missing are written, and all others are left as they are on
                        // disk.
                        Data.Actuality a = ((Data.Actuality)f.Actuality.AsInteger);
                        if (a == Data.Actuality.LatestVersionOnArchive || a == Data.Actuality.MissedOnDisk)
                            f.FileData.SaveToFile(fn);
                    }
                }
            }
            finally
            {
                // Views reset even if a write fails partway, because some files may already be on
                // disk.
                OnListChangedEvent(ListChangedType.Reset, -1, -1);
            }
        }

        /// <summary>
        /// Pushes the working folder's contents back into the records, and only the current lock
        /// holder may do this.
        /// </summary>
        public void LoadFromDisk()
        {
            if (LockerId < 0)
                throw new AccessDeniedException(this, (string)(Translate)"Files_LoadFromDisk_NotUnlocked");
            if (LockerId != Application.CurrentUserId)
                throw new AccessDeniedException(this, (string)(Translate)"Files_LoadFromDisk_UnlockedByOtherUser");
            try
            {
                // Iterates from the end so that, if Delete removes an item from the list, the
                // indexes still to be visited stay valid.
                for (int i=Count-1;i>=0;i--)
                {
                    File f = this[i];
                    string fn = WorkingFolder + Path.DirectorySeparatorChar + GetLocalFileName(f.Name.AsString);
                    // A file present on disk replaces the stored content and is saved at once. A
                    // file missing from disk is taken as removed, and its record is deleted.
                    if (System.IO.File.Exists(fn))
                    {
                        f.FileData.LoadFromFile(fn);
                        f.Save();
                    }
                    else
                    {
                        f.Delete();
                    }
                }
            }
            finally
            {
                OnListChangedEvent(ListChangedType.Reset, -1, -1);
            }
    
        }

        /// <summary>
        /// Returns the first file flagged IsActive, or null when none is.
        /// </summary>
        public File ActiveFile
        {
            get
            {
                for (int i = 0; i < Count; i++)
                    if (this[i].IsActive.AsBoolean)
                        return this[i];
                return null;
            }
        }

        public void OpenFile(IFile file, string verb)
        {
            // A null file means the active file, and if there is no active file either, nothing
            // happens.
            if (file == null)
                file = ActiveFile;
            if (file == null)
                return;
            if (((BizObject)file).Owner != this)
                throw new NotSupportedException();
            FileInfo f = new FileInfo(Path.Combine(WorkingFolder, GetLocalFileName(file.Name.AsString)));
            // The verb must be one registered for the file's extension, otherwise the call is
            // refused before anything is written.
            if (!f.Extension.GetFileExtension().Verbs.Exists(verb))
                throw new NotSupportedException();
            // If no one holds the lock, or the current user does, the files are checked out, which
            // takes the lock and writes stale or missing files. If another user holds the lock,
            // copies are written without locking.
            if (LockerId == -1 || LockerId == Application.CurrentUserId)
                this.Checkout();
            else
                this.SaveToDisk();
            // Checked after writing, because the file may only appear on disk through the save
            // above.
            if (!f.Exists)
                throw new FileNotFoundException(string.Format((string)(Translate)"File_FileDoesntExist", f.FullName), f.FullName);
            Process.Start(new ProcessStartInfo()
            {
                Verb = verb,
                FileName = f.FullName,
                UseShellExecute = true,
                WorkingDirectory = WorkingFolder
            });
        }

        public void CheckIn()
        {
            // LoadFromDisk throws unless the current user holds the lock, and in that case Unlock
            // is not reached and the lock stays.
            LoadFromDisk();
            Unlock();
        }

        public void Checkout()
        {
            // Lock reads the locker again, so SaveToDisk then runs as the lock holder and writes
            // only stale or missing files.
            Lock();
            SaveToDisk();
        }

        #region IFiles Members

        IFile IFiles.AddExternal(string filePath)
        {
            return AddExternal(filePath);
        }
        #endregion
    }

    [Serializable, ComVisible(false)]
    internal class InvalidFolderValueException : CustomException
    {
        protected InvalidFolderValueException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public InvalidFolderValueException(object sender)
            : base(sender, (string)(Translate)LangId.InvalidFolderValue, ErrorCode.InvalidFolderValue)
        {
        }
    }
}

