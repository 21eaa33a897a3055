/*
 * Writes program files into the database. InstallFile fills in, or creates, the record for a
 * folder and name and loads its data from a stream, and nothing is saved until SaveChanges calls
 * SaveAll on the shared file list. CancelChanges discards the pending edits instead.
 */
using System.IO;
using Zenvidex.Fenvolin.Data;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms.Updater
{
	public class AppFileInstaller : AppFileInfoProvider, IFileInstaller
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppFileInstaller(Application app) : base(app) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InstallFile(FileInfo file, Stream stream)
		{
			// An existing record with the same folder and name is overwritten; otherwise a new one
			// is added with just those two fields set, before the other values are copied.
			ProgramFile dbFile = GetProgramFile(file.Folder, file.Name) ?? AddNewProgramFile(file.Folder, file.Name);

			dbFile.DateModified.AsDateTime = file.DateModified;
			dbFile.Version.AsString = file.Version;
			dbFile.Description.AsString = file.Description;
			dbFile.Data.LoadFromStream(stream);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveChanges()
		{
			Files.SaveAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CancelChanges()
		{
			Files.CancelAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ProgramFile AddNewProgramFile(string folder, string fileName)
		{
			ProgramFile file = Files.AddNew();

			file.Folder.AsString = folder;
			file.Name.AsString = fileName;

			return file;
		}
	}
}
