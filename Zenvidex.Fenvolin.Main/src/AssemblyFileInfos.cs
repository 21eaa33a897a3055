/*
 * Backs the custom program file grid with a per-user list of paths kept in a StringCollection. The
 * constructor loads the collection from a file in the user's local application data folder.
 * OpenInternal sizes the list to the collection's count, and CreateBizObject builds each row from
 * the path at its index. Saving or deleting a row updates the collection and rewrites the whole
 * file with SoapFormatter.
 */
using Zenvidex.Fenvolin.Data;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_AssemblyFilesDataForm_CustomAssemblies")]
    internal class AssemblyFileInfos : BizObjectList<AssemblyFileInfo>
    {
        private StringCollection _files;

        internal AssemblyFileInfos(Zenvidex.Fenvolin.Data.Application app)
        {
            this.SetCreateParams(app, null);
            this._files = new StringCollection();
            this.Load();
        }

        private static string GetFileName()
        {
            // One list file per Windows user, kept in the application's local app data folder.
            return System.Windows.Forms.Application.LocalUserAppDataPath + "\\CustomAssemblies.files";

        }

        private void Save()
        {
            // FileMode.Create truncates the file, so after each save it holds exactly the current
            // collection.
            using (FileStream stream = new FileStream(GetFileName(), FileMode.Create, FileAccess.Write))
            {
                SoapFormatter formatter = new SoapFormatter();
                formatter.Serialize(stream, this._files);
            }
        }

        private void Load()
        {
            string fileName = GetFileName();
            // With no file yet, the list starts empty. A null result from deserializing also keeps
            // the empty collection.
            if (System.IO.File.Exists(fileName))
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    SoapFormatter formatter = new SoapFormatter();
                    object deserialized = formatter.Deserialize(stream);
                    if (deserialized != null)
                    {
                        this._files = (StringCollection)deserialized;
                    }
                }
            }
        }

        protected override void NotifySaved(BizObject item)
        {
            base.NotifySaved(item);
            int index = item.Index;
            string path = item["FileName"].AsString;
            // A row at index -1, or one past the end, is new and is appended; any other index
            // replaces its path in place. For example, with three paths, saving index 3 adds a
            // fourth and saving index 1 changes the second.
            if ((index == this._files.Count) || (index == -1))
            {
                this._files.Add(path);
            }
            else
            {
                this._files[index] = path;
            }
            this.Save();
        }

        protected override void NotifyDeleting(BizObject item)
        {
            base.NotifyDeleting(item);
            // An out-of-range index removes nothing, but the file is still rewritten.
            if ((item.Index >= 0) && (item.Index < this._files.Count))
            {
                this._files.RemoveAt(item.Index);
            }
            this.Save();
        }

        protected override BizObject CreateBizObject(int index)
        {
            // Index -1 asks for a blank new row. Any other index must fall within the collection.
            if (index == -1)
            {
                return new AssemblyFileInfo(this);
            }
            return new AssemblyFileInfo(this, this._files[index]);
        }

        protected override void OpenInternal()
        {
            base.AllocateList(this._files.Count);
        }

        protected override void CloseInternal()
        {
            base.ClearItems();
        }
    }
}
