/*
 * Restores a toolbar layout kept by DesignSaveBase onto whichever BarManager the caller passes in.
 * Unlike the grid and tree variants it holds no control reference, so the target is chosen on each
 * call.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils.Serializing;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
	public class DesignSaveBars : DesignSaveBase
	{
		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveBars()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveBars(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Apply(BarManager barManager)
		{
			// A stream of length 1 holds only the version byte and no layout, so nothing is
			// restored; position 1 skips that byte so the bar manager reads only layout data.
			if (StreamValue != null && StreamValue.Length != 1)
			{
				StreamValue.Position = 1L;
				barManager.RestoreLayoutFromStream(StreamValue);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
