/*
 * Carries the Guid of a ribbon command to delete as event data, fixed at construction.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
	public class DeleteMainRibbonCommandEventArgs : EventArgs
	{

		public DeleteMainRibbonCommandEventArgs(Guid itemId)
		{
			this._itemId = itemId;
		}
		private readonly Guid _itemId;
		public Guid ItemId
		{
			get { return _itemId; }
		}
	}
}
