/*
 * Grid master list for the where-used plugin: it builds a WhereUsedItems list for the ObjectID
 * form parameter and shows its notation, name and object type columns.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyleAttribute(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class WhereUsedGridForm : DataViewForm
	{
		public WhereUsedGridForm()
			: base()
		{ }

		public WhereUsedGridForm(IExtensibleApplication app)
			: base(app)
		{ }

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[World.Notation]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[World.Name]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[World.ObjectTypeName]);
		}

		protected override BizObjectList GetDataSource()
		{
			// Without an ObjectID parameter no list is built and null is returned.
			if (FormParams.NotAssigned(World.ObjectID))
				return null;
			var dataSource = new WhereUsedItems(ExtensibleApplication.Application, FormParams[World.ObjectID].AsLongInt);
			// The list is opened here, before the grid receives it.
			dataSource.Open();
			return dataSource;
		}
	}
}
