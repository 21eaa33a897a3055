/*
 * Describes one packaged file and pulls its bytes out of the executing assembly, where each file
 * is stored as a gzip-compressed manifest resource. The file's details are fixed when it is
 * constructed, and it uses the same ID-and-name key that the owning collection uses for lookup.
 * GetData turns that key back into a resource name, decompresses the whole resource and returns an
 * in-memory stream. GetDataStream does the same lookup for any resource name it is given, but
 * returns the decompressing stream itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.IO.Compression;

namespace Zenvidex.Fenvolin.Installer
{
    /// <summary>File resource.</summary>
    internal class File : IFile
    {
        #region Private fields

        private readonly IFiles _owner;
        private readonly int _id;
        private readonly string _name;
        private readonly string _description;
        private readonly int _size;
        private readonly string _folder;
        private readonly DateTime _dateModified;
        private readonly string _version;
        private readonly string _installFolder;
        private readonly string _md5Sum;

        #endregion


        #region Construction

        /// <summary>File constructor.</summary>
        internal File(IFiles owner, int id, string name, int size)
        {
            // Only these four fields are set here, so a file built with this constructor has a
            // null folder, description, version, install folder and MD5 sum, and its date is
            // DateTime.MinValue.
            _owner = owner;
            _id = id;
            _name = name;
            _size = size;
        }

        /// <summary><see cref="File"/> constructor.</summary>
        internal File(IFiles owner, int id, string name, string description, int size, string folder,
            DateTime dateModified, string version, string installFolder, string md5Sum)
            : this(owner, id, name, size)
        {
            _folder = folder;
            _dateModified = dateModified;
            _version = version;
            _description = description;
            _installFolder = installFolder;
            _md5Sum = md5Sum;
        }

        #endregion

        #region IFile Members

        /// <summary>Gets owner of the <see cref="IFile"/>.</summary>
        public IFiles Owner
        {
            get { return _owner; }
        }

        /// <summary>Gets ID of the <see cref="IFile"/> within the package.</summary>
        public int ID
        {
            get { return _id; }
        }

        /// <summary>Gets name of the <see cref="IFile"/>.</summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>Gets size of the <see cref="IFile"/> in bytes.</summary>
        public int Size
        {
            get { return _size; }
        }

        /// <summary>Gets MD5 sum of the <see cref="IFile"/>.</summary>
        public string Md5Sum
        {
            get { return _md5Sum; }
        }

        /// <summary>Gets data of the <see cref="IFile"/>.</summary>
        public Stream GetData()
        {
            // A positive ID goes in front of the name, so ID 3 with name "a.dll" gives the
            // resource "Data.3.a.dll.rsr", while an ID of 0 or less gives "Data.a.dll.rsr". This
            // is the same key that Files builds, so a file found there maps to its resource.
            string id = ID > 0 ? ID + "." + Name : Name;
            string resourceName = "Data." + id + ".rsr";
            using (Stream compressedStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                // GetManifestResourceStream returns null when no resource has that name; this is
                // turned into an ApplicationException that names the file.
                if (compressedStream == null)
                {
                    throw new ApplicationException(
                        "Failed to locate data resource \"" + Name + "\".");
                }

                // Both using blocks close the gzip and resource streams before the method returns.
                // The returned MemoryStream wraps its own array, so it stays readable after they
                // are closed.
                using (GZipStream decompressedStream = new GZipStream(compressedStream, CompressionMode.Decompress))
                {
                    int index = 0;
                    byte[] buffer = new byte[1048576];
                    byte[] data = new byte[0];
                    while (true)
                    {
                        int count = decompressedStream.Read(buffer, 0, buffer.Length);
                        if (count == 0)
                        {
                            break;
                        }

                        // For each chunk a new array of index + count bytes is made, the old bytes
                        // are copied in, and the new bytes are added at offset index. Chunks of 3
                        // and then 2 bytes give arrays of length 3 and then 5, with index ending
                        // at 5. The whole decompressed file is held in memory.
                        byte[] oldData = data;
                        data = new byte[index + count];
                        oldData.CopyTo(data, 0);
                        Array.Copy(buffer, 0, data, index, count);
                        index += count;

                    }

                    // The stream starts at position 0 and covers exactly index bytes; an empty
                    // resource gives an empty stream.
                    return new MemoryStream(data, 0, index);
                }
            }
        }

        /// <summary>Gets data of the resource stram.</summary>
        internal static Stream GetDataStream(string resourceName)
        {
            // The name is used exactly as given, with no "Data." prefix or ".rsr" suffix added,
            // unlike GetData.
            Stream compressedStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
            if (compressedStream == null)
            {
                throw new Exception("Failed to locate data resource \"" + resourceName);
            }

            // The caller owns the returned stream. Because it is created without leaveOpen,
            // disposing it also disposes the resource stream underneath.
            GZipStream decompressedStream = new GZipStream(compressedStream, CompressionMode.Decompress);
            return decompressedStream;
        }

        /// <summary>Gets data of the <see cref="IFile"/> as text.</summary>
        public string GetText()
        {
            throw new NotSupportedException();
        }

        /// <summary>Save data of the <see cref="IFile"/> to disk.</summary>
        public void SaveToDisk(string fileName)
        {
            throw new NotSupportedException();
        }

        /// <summary>Gets description of the <see cref="IFile"/>.</summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>Gets date and time of the <see cref="IFile"/> being changed.</summary>
        public DateTime DateModified
        {
            get { return _dateModified; }
        }

        /// <summary>Gets folder of the <see cref="IFile"/>.</summary>
        public string Folder
        {
            get { return _folder; }
        }

        /// <summary>Gets version of the <see cref="IFile"/>.</summary>
        public string Version
        {
            get { return _version; }
        }

        /// <summary>Gets folder of the installed <see cref="IFile"/>.</summary>
        public string InstallFolder
        {
            get { return _installFolder; }
        }

        #endregion
    }
}
