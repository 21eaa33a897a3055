using System.Drawing;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// On a banded list a column leaves its band for none, a band nested under another is deleted from the view,
		// and a point on no column hits no column.
		[Fact]
		public void BandedListDetachesColumnsAndDeletesNestedBands()
		{
			var list = DataList(AllowedDataControlStyle.GridView | AllowedDataControlStyle.BandedGridView);
			list.DataControlStyle = DataControlStyle.BandedGridView;
			var column = (IGridColumn)list.DataControl.Columns.Add(list.DataSource.PropertyDefs["Name"]);
			var bands = ((IBandedGridControl)list.DataControl).Bands;
			var outer = bands.Add("Outer");
			var inner = bands.Add("Inner");
			inner.ParentBand = outer;
			column.Band = inner;
			column.Band = null;
			Assert.Null(column.Band);
			bands.Delete("Inner");
			Assert.False(((DataGridBand)outer).RealGridBand.HasChildren);
			Assert.Null(((IGridControl)list.DataControl).CalcGridHitInfo(new Point(-10, -10)).Column);
			((IPlugInForm)list).CloseForm();
		}
	}
}
