/*
 * Describes one packaged file: its ID, name, size, modification time, folder and version. Its
 * content can be read as a stream or as text, or saved to a disk path.
 */
using System;
using System.IO;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IFile
	{
		int ID { get; }

		string Name { get; }

		string Description { get; }

		int Size { get; }

		DateTime DateModified { get; }

		string Folder { get; }

		string Version { get; }

		string InstallFolder { get; }

		Stream GetData();

		string GetText();

		void SaveToDisk(string fileName);
	}
}
