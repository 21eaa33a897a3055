/*
 * Fluent helpers that build banded grid layouts. Each band call creates a band with a translated
 * caption and returns a GridBandBuilder holding the grid and that current band. Each column call
 * adds a column to the grid and places it in the current band. A null current band makes column
 * calls do nothing, so a conditional band whose condition is false also drops the columns chained
 * after it until another band is added. Because GridBandBuilder is a struct, each call works on a
 * copy, and chaining or reassigning the returned value is what carries the current band forward.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Value type holding the grid and the band that new columns go into; the band is its only
    /// mutable part.
    /// </summary>
    public struct GridBandBuilder
    {
        internal IDataControl GridControl
        {
            get { return _gridControl; }
        }

        internal IGridBand GridBand
        {
            get { return _gridBand; }
            set { _gridBand = value; }
        }

        internal bool SkipColumns
        {
            // A null band is the skip signal, set by AddBandConditional when its condition is
            // false.
            get { return GridBand == null; }
        }

        public GridBandBuilder(IDataControl gridControl, IGridBand gridBand)
        {
            _gridControl = gridControl;
            _gridBand = gridBand;
        }

        private readonly IDataControl _gridControl;
        private IGridBand _gridBand;
    }

    public static class DataControlExtensions
    {
        public static GridBandBuilder AddBand(this IBandedGridControl gridControl, string bandId,
            string bandCaptionId)
        {
            IGridBand gridBand = gridControl.Bands.Add(bandId);
            // Captions are ids turned into text through the Translate conversions; the band id
            // itself stays untranslated.
            gridBand.Caption = (string)(Translate) bandCaptionId;
            return new GridBandBuilder((IDataControl) gridControl, gridBand);
        }

        public static GridBandBuilder GetOrAddBand(this IBandedGridControl gridControl, string bandId,
            string bandCaptionId)
        {
            IGridBand gridBand;
            // An existing band is reused as it is, keeping its caption; bandCaptionId is
            // translated only when a new band is created.
            if (gridControl.Bands.Contains(bandId))
                gridBand = gridControl.Bands[bandId];
            else
            {
                gridBand = gridControl.Bands.Add(bandId);
                gridBand.Caption = (string)(Translate) bandCaptionId;
            }
            return new GridBandBuilder((IDataControl) gridControl, gridBand);
        }

        public static GridBandBuilder AddBand(this GridBandBuilder bandBuilder, string bandId,
            string bandCaptionId)
        {
            // The grid was stored as IDataControl, so it is cast back here; replacing GridBand
            // also ends any skipping left by an earlier false condition.
            IGridBand gridBand = ((IBandedGridControl) bandBuilder.GridControl).Bands.Add(bandId);
            gridBand.Caption = (string)(Translate) bandCaptionId;
            bandBuilder.GridBand = gridBand;
            return bandBuilder;
        }

        public static GridBandBuilder AddBandConditional(this IBandedGridControl gridControl, bool condition,
            string bandId, string bandCaptionId)
        {
            if (condition)
            {
                IGridBand gridBand = gridControl.Bands.Add(bandId);
                gridBand.Caption = (string)(Translate) bandCaptionId;
                return new GridBandBuilder((IDataControl) gridControl, gridBand);
            }
            return new GridBandBuilder((IDataControl) gridControl, null);
        }

        public static GridBandBuilder AddBandConditional(this GridBandBuilder bandBuilder, bool condition,
            string bandId, string bandCaptionId)
        {
            if (condition)
            {
                IGridBand gridBand = ((IBandedGridControl) bandBuilder.GridControl).Bands.Add(bandId);
                gridBand.Caption = (string)(Translate) bandCaptionId;
                bandBuilder.GridBand = gridBand;
            }
            else
                bandBuilder.GridBand = null;

            return bandBuilder;
        }

        public static GridBandBuilder AddColumn(this GridBandBuilder band, PropertyDef prop)
        {
            if (!band.SkipColumns)
            {
                IGridColumn gridColumn = band.GridControl.Columns.Add(prop) as IGridColumn;

                // A column that is not an IGridColumn stays in the grid without a band.
                if (gridColumn != null)
                    gridColumn.Band = band.GridBand;
            }

            return band;
        }

        public static GridBandBuilder AddColumn(this GridBandBuilder bandBuilder, PropertyDef prop, string captionId)
        {
            if (!bandBuilder.SkipColumns)
            {
                IDataColumn column = bandBuilder.GridControl.Columns.Add(prop);

                // A null or empty captionId keeps the caption the column got from Columns.Add.
                if (column != null && !String.IsNullOrEmpty(captionId))
                    column.Caption = (string)(Translate) captionId;

                IGridColumn gridColumn = column as IGridColumn;
                if (gridColumn != null)
                    gridColumn.Band = bandBuilder.GridBand;
            }

            return bandBuilder;
        }

        public static GridBandBuilder AddColumnConditional(this GridBandBuilder bandBuilder, bool condition,
            PropertyDef prop)
        {
            // Adds a column only when a band is current and condition is true; otherwise the
            // builder passes through unchanged.
            if (!bandBuilder.SkipColumns & condition)
            {
                IGridColumn gridColumn = bandBuilder.GridControl.Columns.Add(prop) as IGridColumn;

                if (gridColumn != null)
                    gridColumn.Band = bandBuilder.GridBand;
            }
            return bandBuilder;
        }

        public static GridBandBuilder AddColumnConditional(this GridBandBuilder bandBuilder, bool condition,
            PropertyDef prop, string captionId)
        {
            if (!bandBuilder.SkipColumns & condition)
            {
                IDataColumn column = bandBuilder.GridControl.Columns.Add(prop);

                if (!String.IsNullOrEmpty(captionId))
                    column.Caption = (string)(Translate) captionId;

                IGridColumn gridColumn = column as IGridColumn;
                if (gridColumn != null)
                    gridColumn.Band = bandBuilder.GridBand;
            }

            return bandBuilder;
        }

        public static GridBandBuilder AddComboColumn(this GridBandBuilder bandBuilder, PropertyDef prop,
            string captionId, string[] items)
        {
            if (!bandBuilder.SkipColumns)
            {
                // Requires the new column's ColumnEditor to be an IDataColumnComboBoxEditor, or
                // the direct cast throws InvalidCastException; the items are set before the column
                // is placed in the band.
                IDataColumn column = bandBuilder.GridControl.Columns.Add(prop);

                if (!String.IsNullOrEmpty(captionId))
                    column.Caption = (string)(Translate) captionId;

                ((IDataColumnComboBoxEditor) column.ColumnEditor).Items = items;

                IGridColumn gridColumn = column as IGridColumn;
                if (gridColumn != null)
                    gridColumn.Band = bandBuilder.GridBand;
            }

            return bandBuilder;
        }
    }
}
