//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// 表格控件选项
	/// </summary>
	public interface IDataOptions
	{
		/// <summary>
		/// Options are plain settable flags. The one read-only member is SupportsFindPanel.
		/// </summary>
		bool AllowMultiSelect { get; set; }
		bool AllowSorting { get; set; }
		bool AllowFiltering { get; set; }
		bool AllowColumnMoving { get; set; }
		bool AllowColumnSizing { get; set; }
		bool AllowRowSizing { get; set; }
		bool ShowHeader { get; set; }
		bool ShowGridLines { get; set; }
		bool ShowIndicator { get; set; }
		bool ShowToolTip { get; set; }
		bool ColumnAutoWidth { get; set; }
		/// <summary>
		/// Relates to the row-leave handling exposed as IDataControlEvents.LeavingRow.
		/// </summary>
		bool SaveOnLeaveRow { get; set; }
		bool AutoMoveRowFocus { get; set; }
		/// <summary>
		/// One of InEditor, FocusedCell, FocusedRow or Always from EditorShowingStyle.
		/// </summary>
		EditorShowingStyle EditorShowingStyle { get; set; }
		/// <summary>
		/// Read-only capability flag, unlike the settable ShowFindPanel and FindBehavior beside it.
		/// </summary>
		bool SupportsFindPanel { get; }
		bool ShowFindPanel { get; set; }
		/// <summary>
		/// One of Default, Filter or Search from DataFindBehavior.
		/// </summary>
		DataFindBehavior FindBehavior { get; set; }
	}
}
