/*
 * A plain, non-banded grid control: it gives the base class an InternalGridView to use and exposes
 * that view's active cell editor.
 */
using Zenvidex.Fenvolin.Forms.GridViews;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class GridViewControl : CustomGridViewControl
    {
        internal GridViewControl(Control parent)
            : base(parent)
        {

        }

        /// <summary>
        /// The base class calls this to obtain its view, so this override fixes which view type the
        /// control uses.
        /// </summary>
        protected override GridView GetNewGridView()
        {
            return new InternalGridView();
        }

        internal override BaseEdit ActiveEditor
        {
            get { return this.GridViewCtrl.ActiveEditor; }
        }
    }
}
