/*
 * A file store with a working folder, where each lock and check-in operation has a matching bool
 * Allow method. IFiles adds a file from an external path and returns it as an IFile.
 */
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data {
	/// <summary>
	/// Хранилище файлов
	/// </summary>
	[ComVisible(true)]
	public interface IFileStore {

		string				WorkingFolder { get; set; }

		void				OpenFile (IFile file, string verb);
		void				SaveToDisk ();
		void				LoadFromDisk ();

		bool				AllowLock ();
		bool				AllowUnlock ();
		void				Lock ();
		void				Unlock ();

		bool				AllowCheckIn ();
		bool				AllowCheckout ();
		void				CheckIn ();
		void				Checkout ();
	}

	/// <summary>
	/// Набор файлов в хранилище файлов
	/// </summary>
	[ComVisible(true)]
	public interface IFiles {

		IFile				AddExternal (string filePath);
	}
}
