/*
 * Exposes one shared IPlugInResources built from the Base.Resources type.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	///		提供了用于国际化的资源策略。
	/// </summary>
	public static class CommonResources
	{
		private static PlugInResources _resources = null;

		#region IPlugInResources 成员

		/// <summary>
		///		获取国际化支持策略。
		/// </summary>
		public static IPlugInResources Resources
		{
			get
			{
				// The instance is created on first access and reused afterwards.
				if (_resources == null)
					_resources = new PlugInResources(typeof(Base.Resources));
				return _resources;
			}
		}

		#endregion
	}
}
