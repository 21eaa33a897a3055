/*
 * Sealed pivot control that takes a parent Control and reports the inner grid's active editor as
 * its own.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class PivotGridControl : CustomPivotGridControl
	{
		internal override BaseEdit ActiveEditor
		{
			get
			{
				return this.RealPivotGridControl.ActiveEditor;
			}
		}

		internal PivotGridControl(Control parent) : base(parent)
		{
		}
	}
}
