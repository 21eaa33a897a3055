/*
 * Downloads a file by URL as a stream, which can then be decompressed.
 */
using System.IO;

namespace Zenvidex.Fenvolin.Forms.Updater
{
    public interface IDownloader
    {
        Stream DownloadFile(string url);

        Stream DecompressStream(Stream stream);
    }
}
