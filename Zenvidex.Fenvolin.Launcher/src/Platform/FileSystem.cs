/*
 * Wraps directory and path operations from System.IO behind IFileSystem, rejecting null or blank
 * names before calling Directory and Path.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using System.IO;

    public sealed class FileSystem : IFileSystem
    {
        public void CreateDirectory(string directoryName)
        {
            if (string.IsNullOrWhiteSpace(directoryName))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", "directoryName");

            Directory.CreateDirectory(directoryName);
        }

        public string GetDirectoryName(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", "fileName");

            // Path.GetDirectoryName returns null for a root such as "C:\", so that case yields an
            // empty string.
            return Path.GetDirectoryName(fileName) ?? string.Empty;
        }

        public string GetNewTempDirectoryName()
        {
            // A random file name plus a GUID makes a clash with an existing temp entry unlikely;
            // nothing is created on disk here.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + Guid.NewGuid().ToString("D"));
        }

        public string Combine(params string[] paths)
        {
            if (paths == null)
                throw new ArgumentNullException("paths");

            return Path.Combine(paths);
        }

        public void DeleteDirectorySafe(string directoryName)
        {
            try
            {
                // The delete is recursive, and any exception, such as a missing directory or a
                // locked file, is caught and discarded.
                Directory.Delete(directoryName, true);
            }
            catch
            {
                // ignored
            }
        }
    }
}
