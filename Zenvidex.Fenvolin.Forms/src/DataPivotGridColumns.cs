/*
 * Column collection for pivot controls. It builds DataPivotGridColumn items and casts its owner so
 * those columns can reach the inner pivot grid.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal class DataPivotGridColumns : BaseDataColumns
	{
		internal CustomPivotGridControl OwnerPivotGridControl
		{
			get
			{
				// The cast throws if the owner passed to the constructor is not a
				// CustomPivotGridControl.
				return (CustomPivotGridControl)base.Owner;
			}
		}

		protected override BaseDataColumn GetNewDataColumn(PropertyDef propDef)
		{
			return new DataPivotGridColumn(this, propDef);
		}
		internal DataPivotGridColumns(BaseDataControl owner) : base(owner)
		{
		}
	}
}
