namespace Zenvidex.Fenvolin.Data {
	using Zenvidex.Fenvolin.Tools;

	/// <summary>
	/// Instrument for build application settings.
	/// </summary>
	public interface IStartupBuilder {

		/// <summary>
		/// Set forms service for application.
		/// </summary>
		IStartupBuilder SetFormsService (IApplicationService formsService);
		/// <summary>
		/// Set resources service for application.
		/// </summary>
		IStartupBuilder SetResourceService (IResourceService resourceService);
	}
}
