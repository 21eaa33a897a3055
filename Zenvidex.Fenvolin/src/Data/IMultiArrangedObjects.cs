/*
 * Adds reference removal to arranged objects, either one at a time or in bulk. The bulk call hands
 * each failing object and its exception to errorHandler, which returns a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data {

	[ComVisible(true)]
	public interface IMultiArrangedObject : IArrangedObject {
		void	DeleteReference ();
	}

	[ComVisible(true)]
	public interface IMultiArrangedObjects : IArrangedObjects {
		void	DeleteReferences (IMultiArrangedObject[] objects, Func<IMultiArrangedObject, Exception, bool> errorHandler);
	}

	internal interface IMultiArrangedObjectsInternals {
		void	SetDeleteSQL (bool delete, long folderID);

		bool	DoNotRefresh { get; }
	}
}
