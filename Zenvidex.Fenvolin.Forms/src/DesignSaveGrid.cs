/*
 * Restores a grid layout kept by DesignSaveBase onto the main view of the GridControl assigned in
 * the GridControl property. Apply does the work: it reads the stored stream past its version byte
 * and hands it to the main view. Until both a grid and layout data are present it does nothing.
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
using System.Runtime.CompilerServices;
using System.IO;
using DevExpress.XtraTreeList.Columns;
using System.Runtime.Serialization.Formatters.Soap;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;

namespace Zenvidex.Fenvolin.Forms
{
	public class DesignSaveGrid : DesignSaveBase
	{
		private GridControl _gridControl;

		private IContainer components;

		[Localizable(false)]
		[Category("Reference")]
		[Description("Grid Control")]
		[DefaultValue(null)]
		public GridControl GridControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _gridControl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_gridControl = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveGrid()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveGrid(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Apply()
		{
			// Skips restoring when there is no stream or no grid, or when the stream has length 1
			// and so holds only the version byte.
			if (StreamValue != null && _gridControl != null && StreamValue.Length != 1)
			{
				// Position 1 steps past the version byte. At runtime Stream returns this same
				// stored stream, so the main view reads only layout data.
				StreamValue.Position = 1L;
				_gridControl.MainView.RestoreLayoutFromStream(Stream);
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
