/*
 * Describes a file in the file store. Every attribute is an IProperty, so callers read and write
 * values through its typed accessors. Three methods change the file's storage or active state, and
 * ExternalState tracks the external copy.
 */
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data {
	/// <summary>
	/// Файл в хранилище файлов
	/// </summary>
	[ComVisible(true)]
	public interface IFile {

		IProperty			ID { get; }
		IProperty			Name { get; }
		IProperty			FileType { get; }
		IProperty			FileSize { get; }
		IProperty			FileDate { get; }

		IProperty			LockerID { get; }
		IProperty			LockerName { get; }
		IProperty			LockDate { get; }

		IProperty			Storage { get; }
		IProperty			FilePath { get; }
		IProperty			IsActive { get; }

		void				SetActive ();
		void				StoreAsExternalFile (string fileName);
		void				StoreInDatabase ();

		ExternalFileState	ExternalState { get; set; }
	}
}
