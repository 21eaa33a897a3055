/*
 * Adds packaged file entries, either with minimal data or with full metadata including an md5Sum
 * string, and removes them.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IFilesEditor
	{
		IFile Add(int id, string name, int size);

		IFile Add(int id, string name, string description, int size, string folder, string version, DateTime dateModified, string installFolder, string md5Sum);

		void Remove(IFile file);
	}
}
