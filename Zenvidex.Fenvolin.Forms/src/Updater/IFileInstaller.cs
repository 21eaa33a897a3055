/*
 * Installs file data from streams, then either saves or cancels all changes made so far.
 */
using System.IO;

namespace Zenvidex.Fenvolin.Forms.Updater
{
    public interface IFileInstaller : IFileInfoProvider
    {
        void InstallFile(FileInfo file, Stream data);

        void SaveChanges();

        void CancelChanges();
    }
}
