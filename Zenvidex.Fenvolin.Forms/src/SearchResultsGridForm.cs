/*
 * Shows search hits as a read-only regular grid and lets a double-click pick one. Setting
 * DataSource stores the list and rebuilds columns from its property definitions, keeping only
 * field properties of scalar types. A double-click on a row closes whatever form hosts the grid.
 */
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	[Caption("Vogbit_Forms_SearchResults")]
	public class SearchResultsGridForm : DataViewForm
	{
		public SearchResultsGridForm()
		{
			InitializeComponent();
		}

		public SearchResultsGridForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			// Only the application-aware constructor hides the main toolbar; the parameterless one
			// leaves it as the base sets it.
			MainToolBar.Visible = false;
		}

		private void InitializeComponent()
		{
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			for (int i = 0; i < bizObjectList.PropertyDefs.Count; i++)
			{
				FieldPropertyDef fieldPropertyDef = bizObjectList.PropertyDefs[i] as FieldPropertyDef;
				if (fieldPropertyDef == null)
				{
					continue;
				}
				// Text, number, currency and date/time fields break out to AddColumn; any other
				// type, such as boolean, continues and gets no column.
				switch (fieldPropertyDef.PropertyType)
				{
					case PropertyType.Text:
					case PropertyType.Integer:
					case PropertyType.Float:
					case PropertyType.DateTime:
					case PropertyType.Currency:
					case PropertyType.Date:
					case PropertyType.Time:
						break;
					default:
						continue;
				}
				AddColumn(fieldPropertyDef, null, null);
			}
		}

		public override BizObjectList DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
				if (base.DataSource != null)
				{
					InitializeColumns(value);
				}
			}
		}

		protected override void ItemDoubleClick(BizObject bizObject)
		{
			if (bizObject == null || base.ParentForm == null)
			{
				return;
			}
			// A BaseDialog host closes with DialogResult.OK so its caller can take the clicked row
			// as the choice; any other host just closes.
			if (base.ParentForm is BaseDialog)
			{
				((BaseDialog)base.ParentForm).Close(DialogResult.OK);
				return;
			}
			base.ParentForm.Close();
		}

		protected override void DataSource_Prepared(BizObjectList sender)
		{
		}
	}
}
