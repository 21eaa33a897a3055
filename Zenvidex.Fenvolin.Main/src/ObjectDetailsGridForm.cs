/*
 * Tree form showing the ObjectDetails rows for the ObjectID passed in as a form parameter, with
 * one caption column, no row images, and every node expanded each time a data source is assigned.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_PermissionsForm_Permissions")]
	[DetailFormParameter("ObjectID", PropertyType.LongInt)]
	public class ObjectDetailsGridForm : SimpleTreeViewForm
	{
		public ObjectDetailsGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeDataControl()
		{
			base.InitializeDataControl();
			if (this.DataControl != null)
			{
				// Clears the image list after base initialization so rows show no images.
				this.DataControl.ImageList = null;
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
				// Expands after the assignment, so the rows just loaded open fully.
				base.DataSource = value;
				((ITreeDataControl)this.DataControl).ExpandAll();
			}
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			this.DataControl.Columns.Add(bizObjectList.PropertyDefs[StringTable.Get(4998)]);
		}

		protected override BizObjectList GetDataSource()
		{
			// Returns null when the form parameter is not set, so no query is built.
			if (base.FormParams.NotAssigned(StringTable.Get(5300)))
			{
				return null;
			}
			return new ObjectDetails(base.DataApplication, base.FormParams[StringTable.Get(5300)].AsLongInt);
		}
	}
}
