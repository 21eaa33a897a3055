/*
 * File system access behind an interface, so workers and loaders can be given another one. The
 * default instance works on the local disk through System.IO.
 */
using System;
using System.IO;
using System.Text;

namespace Zenvidex.Fenvolin.Tools
{
	public interface IFileSystem
	{
		void AppendAllText(string path, string contents, Encoding encoding);
		void CreateDirectory(string path);
		bool DirectoryExists(string path);
		bool FileExists(string path);
		void FileCopy(string sourceFileName, string destFileName, bool overwrite);
		string[] GetDirectories(string path);
		FileInfoResult GetFileInfo(string path);
	}

	/// <summary>
	/// What GetFileInfo found: a missing file has Exists false and no time or size.
	/// </summary>
	public sealed class FileInfoResult
	{
		public bool Exists { get; set; }
		public DateTime? LastWriteTime { get; set; }
		public long? Size { get; set; }
	}

	public sealed class FileSystem : IFileSystem
	{
		public static readonly IFileSystem Instance = new FileSystem();

		private FileSystem() { }

		public void AppendAllText(string path, string contents, Encoding encoding)
		{
			File.AppendAllText(path, contents, encoding ?? Encoding.UTF8);
		}

		public void CreateDirectory(string path) => Directory.CreateDirectory(path);

		public bool DirectoryExists(string path) => Directory.Exists(path);

		public bool FileExists(string path) => File.Exists(path);

		public void FileCopy(string sourceFileName, string destFileName, bool overwrite) => File.Copy(sourceFileName, destFileName, overwrite);

		public string[] GetDirectories(string path) => Directory.GetDirectories(path);

		public FileInfoResult GetFileInfo(string path)
		{
			var info = new FileInfo(path);
			if (!info.Exists)
				return new FileInfoResult();
			return new FileInfoResult { Exists = true, LastWriteTime = info.LastWriteTime, Size = info.Length };
		}
	}
}
