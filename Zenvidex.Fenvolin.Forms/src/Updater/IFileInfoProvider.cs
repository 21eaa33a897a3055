/*
 * Resolves a file name within a given folder to a FileInfo describing it.
 */
using System.IO;

namespace Zenvidex.Fenvolin.Forms.Updater
{
    public interface IFileInfoProvider
    {
        FileInfo GetFileInfo(string folder, string fileName);
    }
}
