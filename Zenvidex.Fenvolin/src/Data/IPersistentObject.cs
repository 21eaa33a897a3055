/*
 * Internal contract for objects that save or cancel their pending changes.
 */
namespace Zenvidex.Fenvolin.Data {
	internal interface IPersistentObject {
		void		Save ();
		void		Cancel ();
	}
}
