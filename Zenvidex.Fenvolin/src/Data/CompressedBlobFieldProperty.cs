/*
 * Stores a binary field gzip-compressed in AsByteArray. LoadFromStream compresses the whole input
 * into it, and SaveToStream writes it back decompressed, so callers only ever see the uncompressed
 * bytes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;


namespace Zenvidex.Fenvolin.Data
{
	[AllowFiltering(false)]
	[ComVisible(false)]
	public class CompressedBlobFieldProperty : BlobFieldProperty
	{

		public CompressedBlobFieldProperty(BizObject item) : base(item)
		{ }

		public override void SaveToStream(Stream stream)
		{
			if (stream == null)
				// This is unexpected. Raise an exception.
				throw new NotSupportedException();

			using (MemoryStream compressedStream = new MemoryStream(AsByteArray))
			{
				compressedStream.Position = 0;
				using (GZipStream compressionHandler = new GZipStream(compressedStream, CompressionMode.Decompress))
				{
					Int64 byteCount;
					byte[] buffer = new byte[32768];

					while (true)
					{
						// Copies in 32 KB chunks until Read returns 0 at the end of the
						// decompressed data.
						byteCount = compressionHandler.Read(buffer, 0, Convert.ToInt32(32768));
						if (byteCount == 0)
							break;
						stream.Write(buffer, 0, Convert.ToInt32(byteCount));
					}
				    
				    stream.Flush();
                }
			}
		}

		public override void LoadFromStream(Stream stream)
		{
			if (stream == null)
				// Unexpected. Raise exception.
				throw new NotSupportedException();

			using (MemoryStream memStream = new MemoryStream())
			{
				Int64 byteCount = stream.Length;

				using (GZipStream streamHandler = new GZipStream(memStream, CompressionMode.Compress))
				{
					int read;
					// The buffer is sized to the stream's full Length, so one Read normally takes
					// everything; the loop still runs until Read returns 0.
					byte[] buffer = new byte[byteCount];
					byte[] compressedBytes;

					while (true)
					{
						read = stream.Read(buffer, 0, Convert.ToInt32(byteCount));
						if (read == 0)
							break;
						streamHandler.Write(buffer, 0, read);
					}
					streamHandler.Flush();
					// Closing the GZipStream writes the gzip trailer into memStream, so the array
					// must be read after this point to be complete.
					streamHandler.Close();
					compressedBytes = memStream.ToArray();
					AsByteArray = compressedBytes;
				}
			}
		}
	}
}
