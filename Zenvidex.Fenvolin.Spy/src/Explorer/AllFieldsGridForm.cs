/*
 * Grid of every field of a data list, embedded by the form explorer's data view. Sync focuses the
 * row of the given item; a focus change in the grid raises SyncBack so the view can move the
 * inspected form along.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Spy.Explorer
{
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class AllFieldsGridForm : DataViewForm
	{
		public event EventHandler SyncBack;

		public AllFieldsGridForm()
		{
		}

		public AllFieldsGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			for (int i = 0; i < bizObjectList.PropertyDefs.Count; i++)
				DataControl.Columns.Add(bizObjectList.PropertyDefs[i]);
		}

		internal void Sync(BizObject item)
		{
			if (item != null)
				CurrentItem = item;
		}

		protected override void AfterNotifyScroll(PlugInFormEventArgs args)
		{
			base.AfterNotifyScroll(args);
			SyncBack?.Invoke(this, EventArgs.Empty);
		}
	}
}
