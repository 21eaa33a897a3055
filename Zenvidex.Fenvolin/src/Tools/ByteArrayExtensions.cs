/*
 * Byte-array helpers: StartsWith tells whether an array begins with the given bytes.
 */
namespace Zenvidex.Fenvolin.Tools
{
	public static class ByteArrayExtensions
	{
		public static bool StartsWith(this byte[] buffer, byte[] prefix)
		{
			if (buffer.Length < prefix.Length)
				return false;
			for (int i = 0; i < prefix.Length; i++)
				if (buffer[i] != prefix[i])
					return false;
			return true;
		}
	}
}
