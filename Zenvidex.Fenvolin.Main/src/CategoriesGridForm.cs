/*
 * Lists categories in a grid with an extra arranged column and opens CategoriesEditForm for
 * editing. Scroll notifications record whether the selected entry is arranged, and GetDataSource
 * combines that flag with the version parameter to choose the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main {
	[Caption("Fenvolin_Main_CategoriesGridForm_Categories")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class CategoriesGridForm : DataViewForm {
		/// <summary>
		/// Starts true in both constructors and changes only in ProcessNotifyScroll.
		/// </summary>
		private bool _arranged;

		public CategoriesGridForm() : base() {
			_arranged = true;
		}

		public CategoriesGridForm(IExtensibleApplication app) : base(app) {
			_arranged = true;
		}
		
		protected override void InitializeColumns(BizObjectList module) {
			base.InitializeColumns(module);

			DataControl.Columns.Add(module.PropertyDefs[Constants.BizPropertyArranged]);

			EditFormType = typeof(CategoryEditForm);
		}

		protected override void ProcessNotifyScroll(PlugInFormEventArgs e) {
			// A null selection, or one whose list lacks the arranged property, leaves the previous
			// flag unchanged.
			if (e.SelectedItem != null && e.SelectedItem.Owner.PropertyDefs.Contains(Constants.BizPropertyArranged)) {
				_arranged = e.SelectedItem[Constants.BizPropertyArranged].AsBoolean;
			}

			base.ProcessNotifyScroll(e);
		}

		protected override BizObjectList GetDataSource() {
			// The base list is used when no version is set or the last selection was not arranged;
			// a set version with an arranged selection loads that version's categories.
			if (FormParams.NotAssigned(Constants.PropertyVersion) || !_arranged) {
				return base.GetDataSource();
			}

			return DataApplication.General.Categories(FormParams[Constants.PropertyVersion].AsLongInt);
		}
	}
}
