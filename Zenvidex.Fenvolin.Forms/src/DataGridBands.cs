/*
 * Keeps a banded grid control's named bands in an ObjectList and mirrors each change onto the grid
 * view. Add creates a DataGridBand, which adds the real band, and then registers it. Delete and
 * Clear remove the real band from the view before dropping the wrapper. Lookups by name return
 * null rather than throwing when the name is absent.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataGridBands : Zenvidex.Fenvolin.Base.IGridBands
    {
        private readonly Zenvidex.Fenvolin.Tools.ObjectList<DataGridBand> _bands;

        private readonly BandedGridViewControl _gridCtrl;

        internal DataGridBands(BandedGridViewControl gridCtrl)
        {
            this._bands = new Tools.ObjectList<DataGridBand>();
            this._gridCtrl = gridCtrl;
        }

        internal BandedGridViewControl GridCtrl
        {
            get { return this._gridCtrl; }
        }

        public Zenvidex.Fenvolin.Base.IGridBand Add(string name)
        {
            // Add does nothing new for a known name: it returns the existing band, keeping one
            // wrapper and one real band per name.
            Zenvidex.Fenvolin.Base.IGridBand band = this[name];
            if (band != null)
            {
                return band;
            }
            band = new DataGridBand(this, name);
            try
            {
                this._bands.Add((DataGridBand)band);
                return band;
            }
            catch
            {
                this.Delete(name);
                throw;
            }
        }

        public void Delete(string name)
        {
            // An unknown name is ignored.
            DataGridBand gridBand = (DataGridBand)this[name];
            if (gridBand != null)
            {
                gridBand.RemoveFromControl();
                this._bands.Remove(gridBand);
            }
        }

        public void Clear()
        {
            // Always takes the first entry until none remain, since each removal shifts the rest
            // down.
            while (this._bands.Count > 0)
            {
                DataGridBand gridBand = this._bands[0];
                gridBand.RemoveFromControl();
                this._bands.Remove(gridBand);
            }
        }

        public Zenvidex.Fenvolin.Base.IGridBand this[int index]
        {
            get { return this._bands[index]; }
        }

        public Zenvidex.Fenvolin.Base.IGridBand this[string name]
        {
            get 
            {
                // The name is checked first, so a missing name yields null.
                if (this._bands.Contains(name))
                {
                    return this._bands[name];
                }
                else
                {
                    return null;
                }
            }
        }

        public int Count
        {
            get { return this._bands.Count; }
        }

        public bool Contains(string name)
        {
            return this._bands.Contains(name);
        }

        public int IndexOf(Base.IGridBand band)
        {
            if (band == null)
            {
                throw new ArgumentNullException("band");
            }

            DataGridBand theBand = (DataGridBand)this[band.Name];
            // The reference check gives -1 for a different band object with the same name, such as
            // one from another collection, rather than the index of this collection's band.
            if (theBand != null && theBand == band)
            {
                return this._bands.IndexOf(theBand);
            }
            else
            {
                return -1;
            }
        }

    }
}
