namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for the operation system file system.
    /// </summary>
    public interface IFileSystem
    {
        #region Methods

        /// <summary>
        /// Creates a directory at the specified path if it doesn't exist already.
        /// </summary>
        /// <param name="directoryName">
        /// The directory to create.
        /// </param>
        void CreateDirectory(string directoryName);

        /// <summary>
        /// Returns a file's directory/folder name/path.
        /// </summary>
        /// <param name="fileName">
        /// The file to get the path from.
        /// </param>
        /// <returns>
        /// The file's/directory's directory/folder name/path.
        /// </returns>
        string GetDirectoryName(string fileName);

        /// <summary>
        /// Gets a random temporary directory name from the operation system.
        /// </summary>
        /// <returns>
        /// A random temporary directory name.
        /// </returns>
        string GetNewTempDirectoryName();

        /// <summary>
        /// Combines an array of strings into a path.
        /// </summary>
        /// <param name="paths">
        /// An array of parts of the path.
        /// </param>
        /// <returns>
        /// The combined paths.
        /// </returns>
        string Combine(params string[] paths);

        /// <summary>
        /// Recursively deletes a directory and the files within, if the path is wrong or any exception is thrown nothing happend (safe to use).
        /// </summary>
        /// <param name="directoryName">
        /// The directory to remove.
        /// </param>
        void DeleteDirectorySafe(string directoryName);

        #endregion
    }
}
