/*
 * Represents one named header band on a banded grid, owned by a DataGridBands collection. Building
 * one adds a real band to the owner's banded view at once. Every property except Name reads or
 * writes that real band. Parent and root bands are translated between grid bands and these
 * wrappers by looking their names up in the owner, so band names must be unique within it.
 * RemoveFromControl takes the real band out of the view, and the owner drops the wrapper itself.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataGridBand : Zenvidex.Fenvolin.Base.IGridBand, Zenvidex.Fenvolin.Tools.IObjectListItem
    {
        private readonly DevExpress.XtraGrid.Views.BandedGrid.GridBand _gridBand;

        private readonly string _name;

        private readonly DataGridBands _owner;

        internal DataGridBand(DataGridBands owner, string name)
        {
            this._owner = owner;
            this._name = name;
            // The band joins the view as soon as the wrapper is created. The cast takes the
            // control's view as the banded view type.
            this._gridBand = ((GridViews.InternalAdvBandedGridView)owner.GridCtrl.GridViewCtrl).Bands.Add();
            this._gridBand.Name = name;
        }

        internal DevExpress.XtraGrid.Views.BandedGrid.GridBand RealGridBand
        {
            get { return this._gridBand; }
        }

        internal DataGridBands Owner
        {
            get { return this._owner; }
        }

        public string Name
        {
            get { return this._name; }
        }

        public string Caption
        {
            get { return this.RealGridBand.Caption; }
            set { this.RealGridBand.Caption = value; }
        }
        

        public int Width
        {
            get { return this.RealGridBand.Width; }
            set { this.RealGridBand.Width = value; }
        }

        public int Index
        {
            get { return this.RealGridBand.Index; }
            // Index is a position in the view's band collection; the VisibleIndex setter first
            // turns its visible position into such an index.
            set { this.RealGridBand.View.Bands.MoveTo(value, this.RealGridBand); }
        }

        public int VisibleIndex
        {
            get { return this.RealGridBand.VisibleIndex; }
            set { this.RealGridBand.View.Bands.MoveTo(this.VisibleToAbsoluteIndex(value), this.RealGridBand); }
        }

        private int VisibleToAbsoluteIndex(int visibleIndex)
        {
            var bands = this.RealGridBand.View.Bands;
            int visible = 0;
            for (int i = 0; i < bands.Count; i++)
            {
                if (bands[i] == this.RealGridBand || !bands[i].Visible)
                {
                    continue;
                }
                if (visible == visibleIndex)
                {
                    return i;
                }
                visible++;
            }
            return bands.Count;
        }

        public bool Visible
        {
            get { return this.RealGridBand.Visible; }
            set { this.RealGridBand.Visible = value; }
        }

        public string ToolTip
        {
            get { return this.RealGridBand.ToolTip; }
            set { this.RealGridBand.ToolTip = value; }
        }

        public int BandLevel
        {
            get { return this.RealGridBand.BandLevel; }
        }

        public Zenvidex.Fenvolin.Base.IGridBand ParentBand
        {
            get
            {
                if (this.RealGridBand.ParentBand != null)
                {
                    // Maps the grid's parent band back to this layer's wrapper by name. This is
                    // null when the owner holds no band of that name.
                    return this.Owner[this.RealGridBand.ParentBand.Name];
                }
                return null;
            }
            set
            {
                // The value must not be null, because its Name is read. Only a band registered in
                // the same owner can become the parent; an unknown name is silently ignored.
                Zenvidex.Fenvolin.Base.IGridBand band = this.Owner[value.Name];
                if (band != null)
                {
                    ((DataGridBand)band).RealGridBand.Children.Add(this.RealGridBand);
                }
            }
        }

        public Zenvidex.Fenvolin.Base.IGridBand RootBand
        {
            get
            {
                if (this.RealGridBand.RootBand != null)
                {
                    // As with ParentBand, the real root band is resolved to its wrapper through
                    // the owner by name.
                    return this.Owner[this.RealGridBand.RootBand.Name];
                }
                return null;
            }
        }

        public string HashCode
        {
            // Returns the band name as the IObjectListItem key, matching how DataGridBands finds
            // its bands by name.
            get { return this.Name; }
        }

        internal void RemoveFromControl()
        {
            if (this.RealGridBand.ParentBand != null)
            {
                this.RealGridBand.ParentBand.Children.Remove(this.RealGridBand);
                return;
            }
            ((GridViews.InternalAdvBandedGridView)Owner.GridCtrl.GridViewCtrl).Bands.Remove(this.RealGridBand);
        }
    }
}
