/*
 * Holds the subscriber lists for a data control's user and grid events and raises them for the
 * control. Each hooked event calls DataControl.AddControlEventHandler with the matching
 * DataControlEventType when its first handler arrives, and calls RemoveControlEventHandler when
 * the last handler leaves. DataControl must be assigned before any such add or remove, or the
 * accessor throws. The control calls the internal Raise methods, which invoke whatever handlers
 * are present. RaiseLeavingRowEvent also saves a modified row when the control's options ask for
 * it, and decides whether the row may be left.
 */
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms;

using Base;
using System;

/// <summary>
/// Implements IDataControlEvents over the single BaseDataControl held in DataControl.
/// </summary>
internal class DataControlEvents : IDataControlEvents
{
    /// <summary>
    /// One multicast delegate per event. A null field means no handler is attached, which is the
    /// state the add and remove accessors test to decide when to hook or unhook the control event;
    /// _customFilterDialog is the exception and never drives hooking.
    /// </summary>
    private EventHandler<DataControlCellValueChangingEventArgs>? _cellValueChanging;
    private EventHandler<DataControlCustomFilterDialogEventArgs>? _customFilterDialog;
    /// <summary>
    /// Backing field for DataControl; stays null until assigned, and the getter refuses to return
    /// it while null.
    /// </summary>
    private BaseDataControl? _dataControl;
    private EventHandler<System.Windows.Forms.DragEventArgs>? _dragDrop;
    private EventHandler<System.Windows.Forms.DragEventArgs>? _dragEnter;
    private EventHandler? _dragLeave;
    private EventHandler<System.Windows.Forms.DragEventArgs>? _dragOver;
    private EventHandler<DataControlErrorEventArgs>? _errorOccured;
    private EventHandler<DataControlFocusedColumnChangedEventArgs>? _focusedColumnChanged;
    private EventHandler<DataControlFocusedRowChangedEventArgs>? _focusedRowChanged;
    private EventHandler<DataControlGetCellParamsEventArgs>? _getCellParams;
    private EventHandler<DataControlGetCustomEditorEventArgs>? _getCustomColumnEditor;
    private EventHandler<DataControlGetDragObjectEventArgs>? _getDragObject;
    private KeyEventHandler? _keyDown;
    private EventHandler<DataControlRowAllowEventArgs>? _leavingRow;
    private EventHandler<DataControlMissedImageIndexEventArgs>? _missedImageIndex;
    private MouseEventHandler? _mouseDoubleClick;
    private MouseEventHandler? _mouseUp;
    private EventHandler<DataControlRowObjectEventArgs>? _rowUpdated;
    private EventHandler? _leaveFocus;

    public BaseDataControl DataControl
    {
        // Throws InvalidOperationException carrying the property name when unset, so adding the
        // first handler to any hooked event fails if the control has not been assigned yet.
        get => (_dataControl ?? throw new InvalidOperationException(nameof(DataControl)));
        set => _dataControl = value;
    }
    /// <summary>
    /// Every hooked event below follows this accessor pattern; only the backing field and the
    /// DataControlEventType value differ.
    /// </summary>
    public event MouseEventHandler MouseDoubleClick
    {
        add
        {
            // Tested before adding, so only the change from no handlers to one hooks the control
            // event; a second subscriber does not register it again.
            if (_mouseDoubleClick == null)
                DataControl.AddControlEventHandler(DataControlEventType.MouseDoubleClick);
            // Removing first makes the add idempotent: subscribing the same delegate twice leaves
            // one copy, so it runs once per event and one remove detaches it. For example, add h
            // then add h gives [h], not [h, h].
            _mouseDoubleClick -= value;
            _mouseDoubleClick += value;
        }
        remove
        {
            _mouseDoubleClick -= value;
            // Unhooks only once the list is empty: with [h1, h2], removing h1 leaves h2 and keeps
            // the control event hooked.
            if (_mouseDoubleClick == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.MouseDoubleClick);
        }
    }

    public event MouseEventHandler MouseUp
    {
        add
        {
            if (_mouseUp == null)
                DataControl.AddControlEventHandler(DataControlEventType.MouseUp);
            _mouseUp -= value;
            _mouseUp += value;
        }
        remove
        {
            _mouseUp -= value;
            if (_mouseUp == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.MouseUp);
        }
    }

    public event KeyEventHandler KeyDown
    {
        add
        {
            if (_keyDown == null)
                DataControl.AddControlEventHandler(DataControlEventType.KeyDown);
            _keyDown -= value;
            _keyDown += value;
        }
        remove
        {
            _keyDown -= value;
            if (_keyDown == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.KeyDown);
        }
    }

    public event EventHandler<DataControlFocusedRowChangedEventArgs>? FocusedRowChanged
    {
        add
        {
            if (_focusedRowChanged == null)
                DataControl.AddControlEventHandler(DataControlEventType.FocusedRowChanged);
            _focusedRowChanged -= value;
            _focusedRowChanged += value;
        }
        remove
        {
            _focusedRowChanged -= value;
            if (_focusedRowChanged == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.FocusedRowChanged);
        }
    }

    public event EventHandler<DataControlFocusedColumnChangedEventArgs>? FocusedColumnChanged
    {
        add
        {
            if (_focusedColumnChanged == null)
                DataControl.AddControlEventHandler(DataControlEventType.FocusedColumnChanged);
            _focusedColumnChanged -= value;
            _focusedColumnChanged += value;
        }
        remove
        {
            _focusedColumnChanged -= value;
            if (_focusedColumnChanged == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.FocusedColumnChanged);
        }
    }

    public event EventHandler<DataControlRowObjectEventArgs>? RowUpdated
    {
        add
        {
            if (_rowUpdated == null)
                DataControl.AddControlEventHandler(DataControlEventType.RowUpdated);
            _rowUpdated -= value;
            _rowUpdated += value;
        }
        remove
        {
            _rowUpdated -= value;
            if (_rowUpdated == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.RowUpdated);
        }
    }

    /// <summary>
    /// Handlers added here run inside RaiseLeavingRowEvent before the save-on-leave step, which can
    /// overwrite the Allow value they set.
    /// </summary>
    public event EventHandler<DataControlRowAllowEventArgs>? LeavingRow
    {
        add
        {
            if (_leavingRow == null)
                DataControl.AddControlEventHandler(DataControlEventType.BeforeLeaveRow);
            _leavingRow -= value;
            _leavingRow += value;
        }
        remove
        {
            _leavingRow -= value;
            if (_leavingRow == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.BeforeLeaveRow);
        }
    }

    public event EventHandler LeaveFocus
    {
        add
        {
            if (_leaveFocus == null)
                DataControl.AddControlEventHandler(DataControlEventType.LeaveFocus);
            _leaveFocus -= value;
            _leaveFocus += value;
        }
        remove
        {
            _leaveFocus -= value;
            if (_leaveFocus == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.LeaveFocus);
        }
    }

    public event EventHandler<DataControlGetCellParamsEventArgs>? GetCellParams
    {
        add
        {
            if (_getCellParams == null)
                DataControl.AddControlEventHandler(DataControlEventType.GetCellParams);
            _getCellParams -= value;
            _getCellParams += value;
        }
        remove
        {
            _getCellParams -= value;
            if (_getCellParams == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.GetCellParams);
        }
    }

    public event EventHandler<DataControlGetCustomEditorEventArgs>? GetCustomColumnEditor
    {
        add
        {
            if (_getCustomColumnEditor == null)
                DataControl.AddControlEventHandler(DataControlEventType.CustomControlEdit);
            _getCustomColumnEditor -= value;
            _getCustomColumnEditor += value;
        }
        remove
        {
            _getCustomColumnEditor -= value;
            if (_getCustomColumnEditor == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.CustomControlEdit);
        }
    }

    /// <summary>
    /// The public name is DragGetDragObject, but the field and the hook use GetDragObject, and
    /// RaiseDragGetDragObject is the matching raiser.
    /// </summary>
    public event EventHandler<DataControlGetDragObjectEventArgs>? DragGetDragObject
    {
        add
        {
            if (_getDragObject == null)
                DataControl.AddControlEventHandler(DataControlEventType.DragGetDragObject);
            _getDragObject -= value;
            _getDragObject += value;
        }
        remove
        {
            _getDragObject -= value;
            if (_getDragObject == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.DragGetDragObject);
        }
    }

    public event EventHandler<System.Windows.Forms.DragEventArgs>? DragEnter
    {
        add
        {
            if (_dragEnter == null)
                DataControl.AddControlEventHandler(DataControlEventType.DragEnter);
            _dragEnter -= value;
            _dragEnter += value;
        }
        remove
        {
            _dragEnter -= value;
            if (_dragEnter == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.DragEnter);
        }
    }

    public event EventHandler<System.Windows.Forms.DragEventArgs>? DragDrop
    {
        add
        {
            if (_dragDrop == null)
                DataControl.AddControlEventHandler(DataControlEventType.DragDrop);
            _dragDrop -= value;
            _dragDrop += value;
        }
        remove
        {
            _dragDrop -= value;
            if (_dragDrop == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.DragDrop);
        }
    }

    public event EventHandler? DragLeave
    {
        add
        {
            if (_dragLeave == null)
                DataControl.AddControlEventHandler(DataControlEventType.DragLeave);
            _dragLeave -= value;
            _dragLeave += value;
        }
        remove
        {
            _dragLeave -= value;
            if (_dragLeave == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.DragLeave);
        }
    }

    public event EventHandler<System.Windows.Forms.DragEventArgs>? DragOver
    {
        add
        {
            if (_dragOver == null)
                DataControl.AddControlEventHandler(DataControlEventType.DragOver);
            _dragOver -= value;
            _dragOver += value;
        }
        remove
        {
            _dragOver -= value;
            if (_dragOver == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.DragOver);
        }
    }

    public event EventHandler<DataControlErrorEventArgs>? ErrorOccured
    {
        add
        {
            if (_errorOccured == null)
                DataControl.AddControlEventHandler(DataControlEventType.ErrorOccured);
            _errorOccured -= value;
            _errorOccured += value;
        }
        remove
        {
            _errorOccured -= value;
            if (_errorOccured == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.ErrorOccured);
        }
    }

    /// <summary>
    /// Raised through CellValueChangingEvent, the one raiser without the Raise prefix.
    /// </summary>
    public event EventHandler<DataControlCellValueChangingEventArgs>? CellValueChanging
    {
        add
        {
            if (_cellValueChanging == null)
                DataControl.AddControlEventHandler(DataControlEventType.CellValueChanging);
            _cellValueChanging -= value;
            _cellValueChanging += value;
        }
        remove
        {
            _cellValueChanging -= value;
            if (_cellValueChanging == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.CellValueChanging);
        }
    }

    public event EventHandler<DataControlMissedImageIndexEventArgs>? MissedImageIndex
    {
        add
        {
            if (_missedImageIndex == null)
                DataControl.AddControlEventHandler(DataControlEventType.MissedImageIndex);
            _missedImageIndex -= value;
            _missedImageIndex += value;
        }
        remove
        {
            _missedImageIndex -= value;
            if (_missedImageIndex == null)
                DataControl.RemoveControlEventHandler(DataControlEventType.MissedImageIndex);
        }
    }

    /// <summary>
    /// Unlike the other events, adding or removing a handler here never touches DataControl, so it
    /// works before the control is assigned; subscribers are reached only through the public
    /// RaiseCustomFilterDialogEvent.
    /// </summary>
    public event EventHandler<DataControlCustomFilterDialogEventArgs>? CustomFilterDialog
    {
        add
        {
            // Same remove-then-add step as the hooked events, so a delegate is held at most once.
            _customFilterDialog -= value;
            _customFilterDialog += value;
        }
        remove => _customFilterDialog -= value;
    }

    /// <summary>
    /// Each raiser forwards sender and args unchanged; with no handlers the null-conditional call
    /// does nothing, so callers need no null check.
    /// </summary>
    internal void RaiseMouseDoubleClickEvent(object? sender, MouseEventArgs e) => _mouseDoubleClick?.Invoke(sender,
         e);

    internal void RaiseMouseUpEvent(object? sender, MouseEventArgs e) => _mouseUp?.Invoke(sender, e);

    internal void RaiseKeyDownEvent(object? sender, KeyEventArgs e) => _keyDown?.Invoke(sender, e);

    internal void RaiseFocusedRowChangedEvent(object? sender, DataControlFocusedRowChangedEventArgs e) =>
        _focusedRowChanged?.Invoke(sender, e);

    internal void RaiseFocusedColumnChangedEvent(object? sender, DataControlFocusedColumnChangedEventArgs e) =>
        _focusedColumnChanged?.Invoke(sender, e);

    internal void RaiseRowUpdatedEvent(object? sender, DataControlRowObjectEventArgs e) =>
        _rowUpdated?.Invoke(sender, e);

    /// <summary>
    /// Lets subscribers decide first. Then, when Options.SaveOnLeaveRow is on and a row is given,
    /// it saves a modified row and allows leaving only if the save left the row unmodified.
    /// </summary>
    internal void RaiseLeavingRowEvent(object? sender, DataControlRowAllowEventArgs e)
    {
        // Subscribers may set e.Allow here; that value stands when saving is off, the row is null,
        // or the row is unmodified.
        _leavingRow?.Invoke(sender, e);
        if (!DataControl.Options.SaveOnLeaveRow ||
            e.Row == null)
            return;
        try
        {
            // An unmodified row is not saved and keeps whatever Allow the subscribers left.
            if (e.Row.Modified)
            {
                DataControl.SaveItem(e.Row, true);
                // Overwrites any subscriber choice. If Modified is still true after SaveItem,
                // Allow becomes false and the user stays on the row; if it is now false, Allow
                // becomes true even when a handler had set false.
                e.Allow = !e.Row.Modified;
            }
        }
        catch (Exception)
        {
            // A failed save blocks leaving the row; Allow is set before the rethrow, so a caller
            // that catches the exception still sees false.
            e.Allow = false;
            // Rethrows the original exception with its stack trace, so the save error reaches the
            // caller unchanged.
            throw;
        }
    }

    internal void RaiseGetCellParamsEvent(object? sender, DataControlGetCellParamsEventArgs e) =>
        _getCellParams?.Invoke(sender, e);

    internal void RaiseGetCustomColumnEditorEvent(object? sender, DataControlGetCustomEditorEventArgs e) =>
        _getCustomColumnEditor?.Invoke(sender, e);

    internal void RaiseDragGetDragObject(object? sender, DataControlGetDragObjectEventArgs e) =>
        _getDragObject?.Invoke(sender, e);

    internal void RaiseDragEnterEvent(object? sender, System.Windows.Forms.DragEventArgs e) =>
        _dragEnter?.Invoke(sender, e);

    internal void RaiseDragDropEvent(object? sender, System.Windows.Forms.DragEventArgs e) =>
        _dragDrop?.Invoke(sender, e);

    internal void RaiseDragLeaveEvent(object? sender, EventArgs e) => _dragLeave?.Invoke(sender, e);

    internal void RaiseDragOverEvent(object? sender, System.Windows.Forms.DragEventArgs e) => _dragOver?.Invoke(sender, e);

    internal void RaiseErrorOccuredEvent(object? sender, DataControlErrorEventArgs e) =>
        _errorOccured?.Invoke(sender, e);

    internal void CellValueChangingEvent(object? sender, DataControlCellValueChangingEventArgs e) =>
        _cellValueChanging?.Invoke(sender, e);

    internal void RaiseMissedImageIndex(object? sender, DataControlMissedImageIndexEventArgs e) =>
        _missedImageIndex?.Invoke(sender, e);

    internal void RaiseLeaveFocus(object? sender, EventArgs e) => _leaveFocus?.Invoke(sender, e);

    /// <summary>
    /// Public, with the sender typed as BaseDataControl rather than any object like the internal
    /// raisers; it invokes only handlers registered through CustomFilterDialog.
    /// </summary>
    public void RaiseCustomFilterDialogEvent(BaseDataControl sender, DataControlCustomFilterDialogEventArgs e) =>
        _customFilterDialog?.Invoke(sender, e);
}
