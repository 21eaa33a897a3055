/*
 * Folds file statuses into one version status, starting from Unknown. For example, Actual and then
 * NotInstalled gives UpdateRequired. Any UpdateRequired makes the result UpdateRequired for good,
 * and equal statuses stay unchanged.
 */
namespace Zenvidex.Fenvolin.Forms.Updater {
	internal static class StatusCombiner {
		public static UpdateStatus Combine(UpdateStatus status, UpdateStatus additional) {
			switch (additional) {
				case UpdateStatus.Actual:
					switch (status) {
						case UpdateStatus.Unknown:
							return UpdateStatus.Actual;
						case UpdateStatus.NotInstalled:
							return UpdateStatus.UpdateRequired;
					}
					break;
				case UpdateStatus.UpdateRequired:
					return UpdateStatus.UpdateRequired;
				case UpdateStatus.NotInstalled:
					switch (status) {
						case UpdateStatus.Actual:
							return UpdateStatus.UpdateRequired;
						case UpdateStatus.Unknown:
							return UpdateStatus.NotInstalled;
					}
					break;
			}
			return status;
		}
	}
}
