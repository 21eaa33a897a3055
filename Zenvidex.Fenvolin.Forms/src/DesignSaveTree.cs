/*
 * Restores a tree layout kept by DesignSaveBase onto the InternalTreeList assigned in TreeList.
 * Apply reads the stored stream past its version byte and passes it to the tree's
 * RestoreLayoutFromStream. Without a tree or layout data it does nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Generic;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;

namespace Zenvidex.Fenvolin.Forms
{
	public class DesignSaveTree : DesignSaveBase
	{
		private InternalTreeList _treeControl;

		private IContainer components;

		[DefaultValue(null)]
		[Localizable(false)]
		[Category("Reference")]
		[Description("Tree List Control")]
		public InternalTreeList TreeList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _treeControl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_treeControl = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveTree()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveTree(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Apply()
		{
			// Length 1 means the stream holds only the version byte written at design time, so
			// there is no layout to restore.
			if (StreamValue != null && _treeControl != null && StreamValue.Length != 1)
			{
				// Setting position 1 matters because Stream returns the same stored stream at
				// runtime, and the tree must start reading after the version byte.
				StreamValue.Position = 1L;
				_treeControl.RestoreLayoutFromStream(Stream);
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
