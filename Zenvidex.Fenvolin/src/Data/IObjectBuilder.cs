using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data {
	/// <summary>
	/// Создатель объекта
	/// </summary>
	public interface IObjectBuilder {

		/// <summary>
		/// Id объекта
		/// </summary>
		long Id { get; }
	}
}
