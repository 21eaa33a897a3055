/*
 * Adds grid-specific events to the shared data control events: custom column sorting, custom row
 * filtering and a custom filter dialog event. The sort and filter events hook the underlying
 * control only while they have at least one handler. The first add calls AddControlEventHandler on
 * DataControl, and the removal that empties the list calls RemoveControlEventHandler, so
 * DataControl must already be set, which the BaseDataControl constructor does. The Raise methods
 * pass an event on to the current subscribers and do nothing when there are none.
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal class GridDataControlEvents : DataControlEvents, IGridControlEvents
    {
        private EventHandler<DataControlCustomColumnSortEventArgs> _customColumnSort;
        private EventHandler<DataControlCustomRowFilterEventArgs> _customRowFilter;

        public event EventHandler<DataControlCustomColumnSortEventArgs> CustomColumnSort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Checked before adding, so the control handler is hooked only for the first
                // subscriber; remove-then-add keeps a repeated handler from being called twice.
                if (this._customColumnSort == null)
                    this.DataControl.AddControlEventHandler(DataControlEventType.CustomColumnSort);
                this._customColumnSort -= value;
                this._customColumnSort += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                this._customColumnSort -= value;
                // The control handler is released only when no subscriber is left.
                if (this._customColumnSort != null)
                    return;
                this.DataControl.RemoveControlEventHandler(DataControlEventType.CustomColumnSort);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseDataControlCustomColumnSortEvent(object sender, DataControlCustomColumnSortEventArgs args)
        {
            var onCustomColumnSort = _customColumnSort;
            if (onCustomColumnSort != null)
                onCustomColumnSort(sender, args);
        }

        public event EventHandler<DataControlCustomRowFilterEventArgs> CustomRowFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same rule as CustomColumnSort: the first subscriber hooks the control handler
                // and duplicates are stored once.
                if (this._customRowFilter == null)
                    this.DataControl.AddControlEventHandler(DataControlEventType.CustomRowFilter);
                this._customRowFilter -= value;
                this._customRowFilter += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                this._customRowFilter -= value;
                if (this._customRowFilter != null)
                    return;
                this.DataControl.RemoveControlEventHandler(DataControlEventType.CustomRowFilter);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseCustomRowFilter(BaseDataControl sender, DataControlCustomRowFilterEventArgs args)
        {
            // Copying to a local keeps the check and the call on one delegate even if a handler is
            // removed meanwhile.
            var onCustomRowFilter = _customRowFilter;
            if (onCustomRowFilter != null)
                onCustomRowFilter(sender, args);
        }

        public event EventHandler<DataControlCustomFilterDialogEventArgs> CustomFilterDialogEvent;
    }
}
