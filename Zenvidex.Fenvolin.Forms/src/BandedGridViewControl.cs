/*
 * Banded variant of CustomGridViewControl: GetNewGridView supplies an InternalAdvBandedGridView,
 * and the constructor builds a DataGridBands over this control, exposed as Bands. Showing or
 * hiding all fields works on whole bands rather than single columns.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.GridViews;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class BandedGridViewControl : CustomGridViewControl, IBandedGridControl, IGridControl
    {
        private readonly IGridBands _bands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BandedGridViewControl(Control parent) : base(parent)
        {
            // The bands object is built from this control after the base constructor has run, so
            // Bands is never null once construction finishes.
            _bands = new DataGridBands(this);
        }

        public IGridBands Bands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bands;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override GridView GetNewGridView()
        {
            return new InternalAdvBandedGridView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ChangeAllFieldsVisible(bool visible)
        {
            // With no bands nothing changes; otherwise every band gets the same visibility, so it
            // is set per band, not per column.
            if (Bands.Count == 0)
                return;

            for (int i = 0; i < Bands.Count; i++)
                Bands[i].Visible = visible;
        }

        internal override BaseEdit ActiveEditor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the editor from the view held in GridViewCtrl, cast to the common BaseView
                // type.
                return ((BaseView)GridViewCtrl).ActiveEditor;
            }
        }
    }
}
