/*
 * The file-store half of AllFiles. The list shows files of many owners, so each lock, check-in
 * and disk operation is passed to the Files store of every owner present in the rows, as
 * LinkedFiles does. AddExternal adds a row that points at a file on disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    public sealed partial class AllFiles
    {
        /// <summary>
        /// One store per owner, in the order owners first appear; null until first needed and
        /// again after Refresh.
        /// </summary>
        private List<IFileStore> _stores;

        public ObjectFile AddExternal(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                throw new ArgumentException("FilePath cant be empty");
            if (!System.IO.File.Exists(filePath))
                throw new FileNotFoundException(string.Format((string)(Translate)"File_FileDoesntExist", filePath), filePath);

            FileInfo fi = new FileInfo(filePath);
            ObjectFile f = AddNew();
            f.Name.AsString = Path.GetFileName(filePath);
            f.FilePath.DirectValue = filePath;
            f.FileDate.DirectValue = fi.LastWriteTime.NoMilliseconds();
            f.FileSize.DirectValue = fi.Length;
            return f;
        }

        IFile IFiles.AddExternal(string filePath)
        {
            return AddExternal(filePath);
        }

        public IFile ActiveFile
        {
            get
            {
                for (int i = 0; i < Count; i++)
                    if (this[i].IsActive.AsBoolean)
                        return this[i];
                return null;
            }
        }

        private List<IFileStore> Stores(bool refresh)
        {
            if (refresh || _stores == null)
            {
                _stores = new List<IFileStore>();
                List<long> owners = new List<long>();
                for (int i = 0; i < Count; i++)
                {
                    long ownerId = this[i].OwnerID.AsLongInt;
                    if (owners.Contains(ownerId))
                        continue;
                    owners.Add(ownerId);
                    IFileStore store = Application.General.Files(ownerId);
                    store.WorkingFolder = WorkingFolder;
                    _stores.Add(store);
                }
            }
            return _stores;
        }

        public override void Refresh()
        {
            base.Refresh();
            _stores = null;
        }

        public void OpenFile(IFile file, string verb)
        {
            if (file == null)
                file = ActiveFile;
            if (file == null)
                return;
            if (!ReferenceEquals(((BizObject)file).Owner, this))
                throw new NotSupportedException();

            FileInfo fileInfo = new FileInfo(Path.Combine(WorkingFolder, file.Name.AsString));
            if (!FileExtensions.GetFileExtension(fileInfo.Extension).Verbs.Exists(verb))
                throw new NotSupportedException();
            if (AllowCheckout())
                Checkout();
            else
                SaveToDisk();
            if (!fileInfo.Exists)
                throw new FileNotFoundException(string.Format((string)(Translate)"File_FileDoesntExist", fileInfo.FullName), fileInfo.FullName);

            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                Verb = verb,
                FileName = fileInfo.FullName,
                UseShellExecute = true,
                WorkingDirectory = WorkingFolder
            });
        }

        public void SaveToDisk()
        {
            foreach (IFileStore store in Stores(true))
                store.SaveToDisk();
            Refresh();
        }

        public void LoadFromDisk()
        {
            foreach (IFileStore store in Stores(true))
                store.LoadFromDisk();
            Refresh();
        }

        public bool AllowLock()
        {
            foreach (IFileStore store in Stores(false))
                if (store.AllowLock())
                    return true;
            return false;
        }

        public bool AllowUnlock()
        {
            foreach (IFileStore store in Stores(false))
                if (store.AllowUnlock())
                    return true;
            return false;
        }

        public void Lock()
        {
            foreach (IFileStore store in Stores(true))
                if (store.AllowLock())
                    store.Lock();
            Refresh();
        }

        public void Unlock()
        {
            foreach (IFileStore store in Stores(true))
                if (store.AllowUnlock())
                    store.Unlock();
            Refresh();
        }

        public bool AllowCheckIn()
        {
            return AllowUnlock();
        }

        public bool AllowCheckout()
        {
            return AllowLock();
        }

        public void CheckIn()
        {
            LoadFromDisk();
            Unlock();
        }

        public void Checkout()
        {
            Lock();
            SaveToDisk();
        }
    }
}
