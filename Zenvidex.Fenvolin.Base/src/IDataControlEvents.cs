/*
 * Collects the data control's events in one interface, reached through IDataControl.Events. Mouse
 * and key events use the standard WinForms handler types, drag events use
 * EventHandler<DragEventArgs>, and the remaining events carry DataControl-specific argument types.
 */
using System;
using System.Windows.Forms;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//

namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 表格控件事件
    /// </summary>
    public interface IDataControlEvents
    {
        event MouseEventHandler MouseDoubleClick;
        event MouseEventHandler MouseUp;
        event KeyEventHandler KeyDown;
        event EventHandler<DataControlFocusedRowChangedEventArgs> FocusedRowChanged;
        event EventHandler<DataControlFocusedColumnChangedEventArgs> FocusedColumnChanged;
        event EventHandler<DataControlRowObjectEventArgs> RowUpdated;
        /// <summary>
        /// Raised when the focus leaves a row. Its argument type is the row-allow variant rather
        /// than the plain row-object arguments used by RowUpdated.
        /// </summary>
        event EventHandler<DataControlRowAllowEventArgs> LeavingRow;
        event EventHandler LeaveFocus;
        event EventHandler<DataControlGetCellParamsEventArgs> GetCellParams;
        event EventHandler<DataControlGetCustomEditorEventArgs> GetCustomColumnEditor;
        event EventHandler<DragEventArgs> DragEnter;
        event EventHandler<DragEventArgs> DragDrop;
        event EventHandler DragLeave;
        event EventHandler<DragEventArgs> DragOver;
        event EventHandler<DataControlErrorEventArgs> ErrorOccured;
        /// <summary>
        /// Drag event that uses a DataControl-specific argument type, unlike DragEnter, DragDrop
        /// and DragOver.
        /// </summary>
        event EventHandler<DataControlGetDragObjectEventArgs> DragGetDragObject;
        event EventHandler<DataControlMissedImageIndexEventArgs> MissedImageIndex;
    }
}
