/*
 * Exposes one static string value; instances hold no state.
 */
namespace Zenvidex.Fenvolin.Forms {
	internal class MacroInternalConsts {
		internal static string ParentForm = "PARENT_FORM";

		public MacroInternalConsts() {
		}
	} // MacroInternalConsts
} // Zenvidex.Fenvolin.Forms
