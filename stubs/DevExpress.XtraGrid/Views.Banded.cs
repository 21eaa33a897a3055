// Stands in for DevExpress XtraGrid (DevExpress.XtraGrid.Views.BandedGrid, .Views.Card): banded views group their
// columns under bands (a band tree; a hidden band hides its columns, the columns show in band order), and the card
// view shows one card per row. Both show through the same DataGridView as a GridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl ownerGrid) : base(ownerGrid) { }
        GridBandCollection _bands;
        public GridBandCollection Bands => _bands ??= new GridBandCollection(this, null);
        public new BandedGridOptionsCustomization OptionsCustomization => (BandedGridOptionsCustomization)base.OptionsCustomization;
        internal override GridOptionsCustomization CreateOptionsCustomization() => new BandedGridOptionsCustomization();
        public override GridColumn CreateColumn() => new BandedGridColumn();

        /// <summary>The shown columns: those of visible bands (all ancestors visible), in band order, then in their band's order.</summary>
        public override IList<GridColumn> VisibleColumns
        {
            get
            {
                var banded = Bands.Count == 0 ? base.VisibleColumns : Bands.Where(b => b.Visible).SelectMany(b => b.VisibleColumnsDeep()).ToList();
                return banded.Concat(base.VisibleColumns.Where(c => c is BandedGridColumn bc && bc.OwnerBand == null && Bands.Count > 0)).ToList();
            }
        }
        internal override GridHitInfo CreateHitInfo() => new ViewInfo.BandedGridHitInfo();
    }

    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl ownerGrid) : base(ownerGrid) { }
    }

    public class BandedGridOptionsCustomization : GridOptionsCustomization
    {
        public bool AllowChangeBandParent { get; set; }
        public bool AllowChangeColumnParent { get; set; }
    }

    public class GridBand
    {
        string _caption = "";
        bool _visible = true;
        int _width = 75;
        public GridBand() { Children = new GridBandCollection(null, this); Columns = new GridBandColumnCollection(this); }
        public string Name { get; set; } = "";
        public string Caption { get => _caption; set { _caption = value ?? ""; Changed(); } }
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public bool Visible { get => _visible; set { _visible = value; Changed(); } }
        public int Width { get => _width; set { _width = value; Changed(); } }
        public BandedGridView View => Collection?.View ?? ParentBand?.View;
        public GridBand ParentBand => Collection?.OwnerBand;
        public GridBand RootBand => ParentBand == null ? this : ParentBand.RootBand;
        public int BandLevel => ParentBand == null ? 0 : ParentBand.BandLevel + 1;
        public int Index => Collection?.IndexOf(this) ?? -1;
        public int VisibleIndex => Visible && Collection != null ? Collection.Where(b => b.Visible).ToList().IndexOf(this) : -1;
        public GridBandCollection Children { get; }
        public GridBandColumnCollection Columns { get; }
        public bool HasChildren => Children.Count > 0;
        internal GridBandCollection Collection { get; set; }
        internal IEnumerable<GridColumn> VisibleColumnsDeep() =>
            Columns.Where(c => c.Visible).Cast<GridColumn>().Concat(Children.Where(b => b.Visible).SelectMany(b => b.VisibleColumnsDeep()));
        internal void Changed() => View?.OnLayoutChanged();
        public override string ToString() => Caption;
    }

    /// <summary>The top bands of a view, or the child bands of a band.</summary>
    public class GridBandCollection : Collection<GridBand>
    {
        internal GridBandCollection(BandedGridView view, GridBand ownerBand) { _view = view; OwnerBand = ownerBand; }
        readonly BandedGridView _view;
        public BandedGridView View => _view ?? OwnerBand?.View;
        public GridBand OwnerBand { get; }
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name);
        public GridBand Add() => AddBand("");
        public GridBand AddBand(string caption) { var b = CreateBand(); b.Caption = caption; Add(b); return b; }
        public GridBand CreateBand() => new GridBand();
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public void MoveTo(int newIndex, GridBand band)
        {
            band.Collection?.Remove(band);
            Insert(Math.Max(0, Math.Min(newIndex, Count)), band);
        }
        protected override void InsertItem(int index, GridBand item)
        {
            if (item.Collection != null && item.Collection != this) item.Collection.Remove(item);
            base.InsertItem(index, item);
            item.Collection = this;
            View?.OnLayoutChanged();
        }
        protected override void RemoveItem(int index)
        {
            var b = this[index];
            base.RemoveItem(index);
            b.Collection = null;
            View?.OnLayoutChanged();
        }
        protected override void ClearItems()
        {
            foreach (var b in this) b.Collection = null;
            base.ClearItems();
            View?.OnLayoutChanged();
        }
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        readonly GridBand _band;
        internal GridBandColumnCollection(GridBand band) { _band = band; }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, BandedGridColumn item)
        {
            item.OwnerBand?.Columns.Remove(item);
            base.InsertItem(index, item);
            item.SetOwnerBand(_band);
            _band.Changed();
        }
        protected override void RemoveItem(int index)
        {
            var c = this[index];
            base.RemoveItem(index);
            c.SetOwnerBand(null);
            _band.Changed();
        }
    }

    public class BandedGridColumn : GridColumn
    {
        GridBand _band;
        public new BandedGridView View => base.View as BandedGridView;
        /// <summary>The band the column shows under; setting it moves the column there.</summary>
        public GridBand OwnerBand { get => _band; set { if (_band == value) return; if (value != null) value.Columns.Add(this); else _band?.Columns.Remove(this); } }
        internal void SetOwnerBand(GridBand band) => _band = band;
        public int RowIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : GridHitInfo
    {
        public GridBand Band { get; set; }
        public bool InBandPanel => HitTest == GridHitTest.Band || HitTest == GridHitTest.BandPanel;
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>One card per row; shown as the rows of the grid, a field per column.</summary>
    public class CardView : ColumnView
    {
        public CardView() { }
        public CardView(GridControl ownerGrid) : base(ownerGrid) { }
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public CardOptionsBehavior OptionsBehavior { get; } = new CardOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public CardOptionsPrint OptionsPrint { get; } = new CardOptionsPrint();
        public int FocusedCardTopFieldIndex { get; set; }
        internal override bool Editable => OptionsBehavior.Editable;
        internal override bool MultiSelect => OptionsSelection.MultiSelect;
        internal override void ApplyOptions(DataGridView dgv)
        {
            dgv.RowHeadersVisible = false;
            dgv.ColumnHeadersVisible = true;
            dgv.MultiSelect = OptionsSelection.MultiSelect;
            dgv.AutoSizeRowsMode = OptionsBehavior.FieldAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            dgv.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
        }
    }
    public class CardOptionsView
    {
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool ShowFieldHints { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowLines { get; set; } = true;
    }
    public class CardOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool FieldAutoHeight { get; set; }
    }
    public class CardOptionsPrint
    {
        public bool PrintFilterInfo { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.WinExplorer { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.Accessibility { internal static class NamespaceMarker { } }
