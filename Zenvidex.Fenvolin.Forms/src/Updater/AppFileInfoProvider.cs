/*
 * Reads the metadata of program files stored in the database, looking up a single record by folder
 * and file name. GetProgramFile is the shared lookup that AppFileInstaller also uses to find a
 * record before overwriting it.
 */
using Zenvidex.Fenvolin.Data;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms.Updater
{
	public class AppFileInfoProvider : IFileInfoProvider
	{
		protected readonly ProgramFiles Files;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppFileInfoProvider(Data.Application app)
		{
			Files = app.Administration.ProgramFiles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileInfo GetFileInfo(string folder, string fileName)
		{
			ProgramFile file = GetProgramFile(folder, fileName);
			if (file == null)
				return null;

			return new FileInfo(file.Folder.AsString, file.Name.AsString, string.Empty, file.Version.AsString,
				file.FileSize.AsLongInt, file.DateModified.AsDateTime, file.Description.AsString, file.MD5Sum.AsString);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ProgramFile GetProgramFile(string folder, string fileName)
		{
			// Searches on folder and name together: no match returns null, exactly one match
			// returns that record, and more than one throws NotSupportedException.
			BizObject[] rows = Files.QuickSearch(new[] { Files.Folder.Name, Files.Name.Name }, new object[] { folder, fileName });
			if (rows.Length == 0)
				return null;

			if (rows.Length == 1)
				return (ProgramFile)rows[0];

			throw new System.NotSupportedException();
		}
	}
}
