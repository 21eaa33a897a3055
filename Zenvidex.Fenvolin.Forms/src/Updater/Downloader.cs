/*
 * Downloads a gzip-compressed resource and returns it fully unpacked in a memory stream positioned
 * at the start. The caller owns and must dispose the returned stream.
 */
using System.IO;
using System.IO.Compression;
using System.Net;

namespace Zenvidex.Fenvolin.Forms.Updater {
	internal class Downloader : IDownloader {
		public Stream DownloadFile(string url) {
			using (var client = new WebClient()) {
				using (Stream compressed = client.OpenRead(url)) {
					// The whole body is unpacked before returning, so the result stays readable
					// after the client and response stream are disposed.
					return DecompressStream(compressed);
				}
			}
		}

		public Stream DecompressStream(Stream stream) {
			Stream decompressed = new MemoryStream();
			bool success = false;
			try {
				// Disposing the GZipStream also disposes the input stream it wraps.
				using (var gzip = new GZipStream(stream, CompressionMode.Decompress)) {
					var buffer = new byte[8192];
					while (gzip.CanRead) {
						int length = gzip.Read(buffer, 0, buffer.Length);
						if (length == 0) {
							break;
						}
						decompressed.Write(buffer, 0, length);
					}
					decompressed.Seek(0, SeekOrigin.Begin);
				}
				success = true;
				return decompressed;
			} finally {
				// The memory stream is freed only on failure; on success it passes to the caller.
				if (success == false) {
					decompressed.Dispose();
				}
			}
		}
	}
}
