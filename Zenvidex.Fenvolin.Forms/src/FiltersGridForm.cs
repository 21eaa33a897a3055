/*
 * Grid list of the saved filters that belong to one form, named by the FormCaption form parameter.
 * GetDataSource loads that form's filters and CreateNewItemInstance tags new filters with the same
 * value. Rows are edited in NodeEditForm with apply and cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
	[Caption("Fenvolin_Forms_FiltersForm_Filters")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class FiltersGridForm : DataViewForm
	{
		private System.ComponentModel.IContainer components;

		public FiltersGridForm()
		{
			InitializeComponent();
		}

		public FiltersGridForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);

			EditFormType = typeof(NodeEditForm);
			UseApplyCancel = true;
            DataControl.Columns.Add(bizObjectList.PropertyDefs["Id"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Notation"]);
		}

		protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
		{
			var bizObjectList = DataApplication.UI.Filters(FormParams["FormCaption"].AsString);
			// The caption comes from the loaded list, so the form title follows the filter set
			// being shown.
			DefaultCaption = bizObjectList.Caption;
			return bizObjectList;
		}

		protected override BizObject CreateNewItemInstance()
		{
			var filter = (Filter)base.CreateNewItemInstance();
			// Uses the same FormCaption value that GetDataSource passed to Filters, which ties the
			// new filter to the form this list shows.
			filter.FormNotation.AsString = FormParams["FormCaption"].AsString;
			return filter;
		}

		/// <summary>
		/// Keeps the stored-filters command hidden on this grid each time the action updates.
		/// </summary>
		protected override void StoredFiltersCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
