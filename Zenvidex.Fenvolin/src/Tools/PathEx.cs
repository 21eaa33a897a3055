/*
 * Path checks: a file name may hold none of the characters Windows forbids in file names, and a
 * folder path none of those it forbids in paths.
 */
using System.IO;

namespace Zenvidex.Fenvolin.Tools
{
	public static class PathEx
	{
		private static readonly char[] InvalidFileNameChars = { '"', '<', '>', '|', ':', '*', '?', '\\', '/' };
		private static readonly char[] InvalidPathChars = { '"', '<', '>', '|', '*', '?' };

		public static bool CheckFileNameChars(string fileName)
		{
			return fileName.IndexOfAny(InvalidFileNameChars) < 0 && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		public static bool CheckFolderNameChars(string folderName)
		{
			return folderName.IndexOfAny(InvalidPathChars) < 0 && folderName.IndexOfAny(Path.GetInvalidPathChars()) < 0;
		}
	}
}
