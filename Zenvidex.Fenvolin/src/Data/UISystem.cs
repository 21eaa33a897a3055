/*
 * Gives callers the UI object lists: filters, forms, viewers and extensions. Filters, forms and
 * extension lookups by viewer are built new on each call. ExtViewers lists are kept per extension
 * ID after their first load, until ClearExtViewersCache empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public sealed class UISystem : Subsystem, IUISystem
	{
		#region Constructors and destructor

		public UISystem(Application app)
			: base(app)
		{
		}

		#endregion

        #region Methods

		/// <summary>
		/// The filter list is returned without a Refresh, so it loads only when the caller
		/// refreshes it. The FormNotation parameter must already exist after SetCreateParams.
		/// </summary>
		public Filters Filters(string formNotation)
		{
			var result = new Filters();
			result.SetCreateParams(this.Application, null);
			result.Params["FormNotation"].AsString = formNotation;

			return result;
		}

		public UIForms Forms()
		{
			return new UIForms(this.Application, null);
		}

		public Viewers Viewers()
		{
			return (Viewers)GetSingleBizObjectList(typeof(Viewers));
		}

		public Extensions Extensions()
		{
			return (Extensions)GetSingleBizObjectList(typeof(Extensions));
		}

		/// <summary>
		/// Clearing the cache makes the next ExtViewers call load that extension's viewers from the
		/// data again.
		/// </summary>
		internal void ClearExtViewersCache()
		{
			if (this._extViewersCache != null)
				this._extViewersCache.Clear();
		}

		/// <summary>
		/// The list is refreshed only when it is first built. Later calls with the same ID return
		/// the cached instance without reloading it.
		/// </summary>
		public ExtViewers ExtViewers(long extensionId)
		{
			if (this._extViewersCache == null)
				this._extViewersCache = new Dictionary<long, ExtViewers>();

			ExtViewers result;
			if (this._extViewersCache.TryGetValue(extensionId, out result))
				return result;

			result = new ExtViewers();
			result.SetCreateParams(this.Application, null);
			result.Params["ExtensionID"].AsLongInt = extensionId;
			result.Refresh();
			this._extViewersCache.Add(extensionId, result);
			return result;
		}

		public ExtensionByViewerIds ExtensionByViewerIds(string guid)
		{
			var result = new ExtensionByViewerIds();
			result.SetCreateParams(this.Application, null);
			// The Guid constructor throws on a null or malformed string, so a bad argument fails
			// before any query runs.
			result.Params["ClientViewerID"].Value = new Guid(guid);
			result.Refresh();
			return result;
		}
		#endregion

		#region Private fields

		private IDictionary<long, ExtViewers> _extViewersCache;

		#endregion
	}
}
