/*
 * Holds the installer's list of files and a set of small helpers. Files stores each File twice: in
 * a list for access by position, and in a dictionary keyed by resource ID ("3.a.dll", or just the
 * name when the ID is not positive) for lookup. Every Add and Remove changes both together. The
 * event argument classes carry a feature or a sequence item along with a result that a handler can
 * replace. LanguageResource maps each supported Language to its resource name, lowercase ID and
 * caption; OS reads the running Windows version; PathEx expresses a path relative to a folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zenvidex.Fenvolin.Installer
{
    /// <summary>Files collection.</summary>
    internal class Files : IFiles, IFilesEditor
    {
        #region Private fields

        private readonly IApplication _app;
        /// <summary>
        /// Files are kept in the order they were added, so this[i] returns them in that order; an
        /// index out of range throws ArgumentOutOfRangeException.
        /// </summary>
        private readonly List<IFile> _files;
        /// <summary>
        /// Keys use the dictionary's default ordinal, case-sensitive comparison, so "3.A.dll" and
        /// "3.a.dll" are separate entries.
        /// </summary>
        private readonly Dictionary<string, IFile> _fileIndex;

        #endregion

        #region Construction

        /// <summary>Files constructor.</summary>
        internal Files(IApplication app)
        {
            _app = app;
            _files = new List<IFile>();
            _fileIndex = new Dictionary<string, IFile>();
        }

        #endregion

        #region IFiles Members

        /// <summary>Gets application owner of the <see cref="IFiles"/>.</summary>
        public IApplication App
        {
            get { return _app; }
        }

        /// <summary>Gets <see cref="IFile"/> by index.</summary>
        public IFile this[int i]
        {
            get { return _files[i]; }
        }

        /// <summary>Gets <see cref="IFile"/> by ID and name.</summary>
        public IFile this[int id, string name]
        {
            get
            {
                // This builds the same key as Add. An unknown ID and name pair throws
                // KeyNotFoundException instead of returning null.
                string resId = id > 0 ? string.Format("{0}.{1}", id, name) : name;
                return _fileIndex[resId];
            }
        }

        /// <summary>Gets file count in the collection.</summary>
        public int Count
        {
            get { return _files.Count; }
        }

        /// <summary>Add <see cref="IFile"/> (used by installer/maintainer application). </summary>
        public IFile Add(int id, string name, int size)
        {
            string resId = id > 0 ? string.Format("{0}.{1}", id, name) : name;
            // A duplicate key is rejected before either collection changes, which keeps the list
            // and the dictionary in step. Adding ID 3 with "a.dll" twice throws
            // NotSupportedException on the second call.
            if (_fileIndex.ContainsKey(resId))
            {
                throw new NotSupportedException();
            }

            // This uses the short constructor, so the new file has no folder, version,
            // description, install folder or MD5 sum.
            IFile file = new File(this, id, name, size);
            _files.Add(file);
            _fileIndex.Add(resId, file);
            return file;
        }

        /// <summary>Remove <see cref="IFile"/> (used by maintainer application).</summary>
        public void Remove(IFile file)
        {
            // Contains compares with Equals, and File does not override it, so this is a reference
            // match. A file from another Files instance with the same ID and name is not found and
            // throws.
            if (!_files.Contains(file))
            {
                throw new NotSupportedException();
            }

            // The key is rebuilt from the file's ID and Name. Both checks run before anything is
            // removed, so a failed call leaves both collections unchanged.
            string resId = file.ID > 0 ? string.Format("{0}.{1}", file.ID, file.Name) : file.Name;
            if (!_fileIndex.ContainsKey(resId))
            {
                throw new NotSupportedException();
            }

            // Removing from the list moves every later file down one position, so an index taken
            // from an earlier this[i] call may now point at a different file.
            _fileIndex.Remove(resId);
            _files.Remove(file);
        }

        #endregion

        #region IFilesEditor Members

        /// <summary>Add <see cref="IFile"/> (used by setup editor).</summary>
        public IFile Add(int id, string name, int size, string folder, string version, string dateTime)
        {
            // This overload uses the same key and duplicate rule as the other Add overloads, so a
            // file added through any one of them blocks that key for all the rest.
            string resId = id > 0 ? string.Format("{0}.{1}", id, name) : name;
            if (_fileIndex.ContainsKey(resId))
            {
                throw new NotSupportedException();
            }

            DateTime dateModified;
            DateTime.TryParse(dateTime, out dateModified);
            IFile file = new File(this, id, name, null, size, folder, dateModified,
                version, null, null);
            _files.Add(file);
            _fileIndex.Add(resId, file);
            return file;
        }

        /// <summary>Add <see cref="IFile"/> (used by maintainer application).</summary>
        public IFile Add(int id, string name, string description, int size, string folder, string version,
            DateTime dateModified, string installFolder,
            string md5Sum)
        {
            string resId = id > 0 ? string.Format("{0}.{1}", id, name) : name;
            if (_fileIndex.ContainsKey(resId))
            {
                throw new NotSupportedException();
            }

            // This uses the full constructor, so every detail the maintainer supplies, including
            // the MD5 sum and install folder, is kept on the file.
            IFile file = new File(this, id, name, description, size, folder, dateModified,
                version, installFolder, md5Sum);
            _files.Add(file);
            _fileIndex.Add(resId, file);
            return file;
        }

        #endregion
    }

    /// <summary>Feature event arguments.</summary>
    public class FeatureEventArgs : EventArgs
    {
        #region Private fields

        private readonly IFeature _feature;
        /// <summary>
        /// The field is not readonly because ExecuteResult has a setter. A handler can overwrite
        /// the result, and whoever raised the event can read the new value from the same args
        /// object.
        /// </summary>
        private ExecuteResult _executeResult;

        #endregion

        #region Construction

        /// <summary>FeatureEventArgs constructor.</summary>
        public FeatureEventArgs(IFeature feature, ExecuteResult executeResult)
        {
            _feature = feature;
            ExecuteResult = executeResult;
        }

        #endregion

        #region Public properties

        /// <summary>Gets executing Feature.</summary>
        public IFeature Feature
        {
            get { return _feature; }
        }

        /// <summary>Gets common execution result.</summary>
        public ExecuteResult ExecuteResult
        {
            get { return _executeResult; }
            set { _executeResult = value; }
        }

        #endregion
    }

    /// <summary>Installation sequence event arguments.</summary>
    public class SequenceEventArgs : EventArgs
    {
        #region Private fields

        private readonly ISequenceItem _sequenceItem;
        /// <summary>
        /// Like FeatureEventArgs, the result is settable so a handler can replace it on the shared
        /// args object.
        /// </summary>
        private ExecuteResult _executeResult;

        #endregion

        #region Construction

        /// <summary>SequenceEventArgs constructor.</summary>
        public SequenceEventArgs(ISequenceItem sequenceItem, ExecuteResult executeResult)
        {
            _sequenceItem = sequenceItem;
            ExecuteResult = executeResult;
        }

        #endregion

        #region Public properties

        /// <summary>Gets executing sequence item.</summary>
        public ISequenceItem SequenceItem
        {
            get { return _sequenceItem; }
        }

        /// <summary>Gets common execution result.</summary>
        public ExecuteResult ExecuteResult
        {
            get { return _executeResult; }
            set { _executeResult = value; }
        }

        #endregion
    }

    /// <summary>Language resource utiliy.</summary>
    public static class LanguageResource
    {
        #region Private Types

        /// <summary>Language resource name info.</summary>
        private class LanguageResourceInfo
        {
            private readonly string _name;
            private readonly string _id;
            private readonly string _caption;

            /// <summary>LanguageResourceInfo constructor.</summary>
            public LanguageResourceInfo(string name, string id, string langId)
            {
                _name = name;
                // The ID is stored in lowercase, and the lookups lowercase their input too, so
                // matching ignores case.
                _id = id.ToLowerInvariant();
                // The caption is worked out once, here, by converting langId through Translate's
                // conversion operators and then to string. Later GetCaption calls reuse the stored
                // value.
                _caption = (string)(Translate)langId;
            }

            /// <summary>Gets resource name of the language.</summary>
            public string Name
            {
                get { return _name; }
            }

            /// <summary>Gets ID of the language resource.</summary>
            public string Id
            {
                get { return _id; }
            }

            /// <summary>Gets caption of the language resource.</summary>
            public string Caption
            {
                get { return _caption; }
            }
        }

        #endregion

        #region Private fields

        // Dictionary of resource Language-ResName
        private static readonly Dictionary<Language, LanguageResourceInfo> Resources;

        #endregion

        #region Public constants

        /// <summary>Default language identifier.</summary>
        public const string DefaultLanguageId = "en";

        #endregion

        #region Public methods

        /// <summary>Gets resource name for specified language.</summary>
        public static string GetResourceName(Language language)
        {
            // Throws KeyNotFoundException for any Language value that has no entry in Resources,
            // meaning anything other than English and Russian.
            return Resources[language].Name;
        }

        /// <summary>Gets id of the resource.</summary>
        public static string GetResourceId(Language language)
        {
            return Resources[language].Id;
        }

        /// <summary>Gets language id by ISO_639_1 language identifier.</summary>
        public static Language GetLanguageId(string language)
        {
            // The input is lowercased to match the stored IDs, so "EN" and "en" both give
            // Language.English and "ru" gives Russian. "en-US" is a resource name, not an ID, so
            // it matches nothing and the method throws. A null input fails at ToLowerInvariant
            // with NullReferenceException.
            string id = language.ToLowerInvariant();
            foreach (KeyValuePair<Language, LanguageResourceInfo> resource in Resources)
            {
                if (resource.Value.Id == id)
                {
                    return resource.Key;
                }
            }

            // The message template is passed through Translate before the language is formatted
            // into it.
            throw new NotSupportedException(string.Format((string)(Translate)"This language (\"{0}\") isn't supported.",
                language));
        }

        /// <summary>Gets caption for specified language.</summary>
        public static string GetCaption(Language language)
        {
            return Resources[language].Caption;
        }

        /// <summary>Check is language supported.</summary>
        public static bool IsSupported(string language)
        {
            // This matches the same way as GetLanguageId but returns false instead of throwing, so
            // a caller can test a code before converting it.
            string id = language.ToLowerInvariant();
            foreach (LanguageResourceInfo info in Resources.Values)
            {
                if (info.Id == id)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Construction

        /// <summary>LanguageResource constructor</summary>
        static LanguageResource()
        {
            // A static constructor runs once, before any member is first used, so Resources is
            // filled before any lookup. The resource name and ID differ for English ("en-US" and
            // "en") but are the same for Russian.
            Resources = new Dictionary<Language, LanguageResourceInfo>
            {
                { Language.English, new LanguageResourceInfo("en-US", "en", "English") },
                { Language.Russian, new LanguageResourceInfo("ru", "ru", "Russian") }
            };
        }

        #endregion
    }

    /// <summary>Operating system.</summary>
    internal static class OS
    {
        /// <summary>Check if the Operating System is Windows 7.</summary>
        public static bool IsWindows7()
        {
            Version version = Environment.OSVersion.Version;
            // Both parts must match exactly: 6.1 gives true, while 6.0 and 6.2 give false.
            return version.Major == 6 && version.Minor == 1;
        }

        /// <summary>Check if the Operating System is Windows 7 or later.</summary>
        public static bool IsWindows7OrLater()
        {
            Version version = Environment.OSVersion.Version;
            // Versions are compared by major and then minor number. 5.1 returns false here; 6.0
            // fails the minor check below; 6.1, 6.2 and 10.0 all give true.
            if (version.Major < 6)
            {
                return false;
            }

            return version.Major != 6 || version.Minor >= 1;
        }
    }

    /// <summary>Path helper.</summary>
    internal static class PathEx
    {
        public static string GetRelativePath(string path, string directory)
        {
            // An empty string is rejected as well as null, and both cases throw
            // ArgumentNullException.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            if (string.IsNullOrEmpty(directory))
            {
                throw new ArgumentNullException("directory");
            }

            // Relative inputs are resolved against the current directory, so "sub\f.txt" becomes a
            // full path before the roots are compared.
            string pathModified = Path.GetFullPath(path);
            string directoryModified = Path.GetFullPath(directory);

            string pathRoot = Path.GetPathRoot(pathModified);
            string directoryRoot = Path.GetPathRoot(directoryModified);
            // Roots are compared without regard to case. Different roots, such as C:\ and D:\,
            // throw InvalidOperationException because no relative path can join them.
            if (!string.Equals(pathRoot, directoryRoot, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Path \"" + pathModified +
                    "\" isn't a subpath of the folder \"" + directoryModified + "\"");
            }

            // Trailing separators are trimmed only for this comparison, so "C:\A\" and "C:\A"
            // count as the same folder and give ".".
            if (string.Equals(pathModified.TrimEnd(Path.DirectorySeparatorChar),
                directoryModified.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
            {
                return ".";
            }

            // Without a trailing separator, MakeRelativeUri treats the last segment as a file and
            // drops it. With the separator, C:\A and C:\A\B\c.txt give "B/c.txt"; without it they
            // would give "A/B/c.txt".
            if (!directoryModified.EndsWith(Path.DirectorySeparatorChar.ToString()))
                directoryModified += Path.DirectorySeparatorChar;

            Uri uri = new Uri(pathModified);
            Uri folder = new Uri(directoryModified);
            // The relative URI uses forward slashes and percent-escapes such as %20. Unescaping
            // and swapping the separators turns "B/my%20file.txt" into "B\my file.txt". A path on
            // the same root but outside the folder comes back with ".." segments: C:\X\f.txt
            // against C:\A gives "..\X\f.txt".
            return
                Uri.UnescapeDataString(folder.MakeRelativeUri(uri).ToString()).Replace('/',
                    Path.DirectorySeparatorChar);
        }
    }
}
