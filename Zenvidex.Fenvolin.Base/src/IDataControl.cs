/*
 * Declares the common data-view contract: a column collection built from PropertyDef entries, view
 * options, a bound BizObjectList with current and selected items, record navigation, column errors
 * and events. Columns point back to their control through IDataColumns.DataControl, and each
 * IDataColumn reaches its collection through Columns, so the three can be navigated in either
 * direction. Batched changes go between BeginUpdate and EndUpdate, which come as a pair.
 */
using System;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//

namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 表格控件内各个列
    /// </summary>
    public interface IDataColumns
    {
        /// <summary>
        /// 按照属性定义增加一个表格控件列
        /// </summary>
        /// <param name="propDef"></param>
        /// <returns></returns>
        IDataColumn Add(Zenvidex.Fenvolin.Data.PropertyDef propDef);

        /// <summary>
        /// 按照属性定义增加一个表格控件列
        /// </summary>
        /// <param name="propDef"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        IDataColumn Add(Zenvidex.Fenvolin.Data.PropertyDef propDef, string caption);

        /// <summary>
        /// 在指定位置插入一个表格控件列
        /// </summary>
        /// <param name="propDef"></param>
        /// <param name="position"></param>
        IDataColumn InsertAt(Zenvidex.Fenvolin.Data.PropertyDef propDef, int position);

        /// <summary>
        /// 按照属性定义删除表格控件列
        /// </summary>
        /// <param name="propDef"></param>
        void Remove(Zenvidex.Fenvolin.Data.PropertyDef propDef);

        /// <summary>
        /// 根据列名删除表格控件列
        /// </summary>
        /// <param name="name"></param>
        void Remove(string name);

        /// <summary>
        /// 清除所有表格控件
        /// </summary>
        void Clear();

        /// <summary>
        /// 根据列的索引号获取表格控件列对象
        /// </summary>
        IDataColumn this[int index] { get; }

        /// <summary>
        /// 根据列名称获取表格控件列对象
        /// </summary>
        IDataColumn this[string name] { get; }

        /// <summary>
        /// 表格控件列数量
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 表格控件
        /// </summary>
        IDataControl DataControl { get; }
    }

    /// <summary>
    /// 表格控件
    /// </summary>
    public interface IDataControl
    {
        /// <summary>
        /// 表格控件列
        /// </summary>
        IDataColumns Columns { get; }

        /// <summary>
        /// 表格控件选项
        /// </summary>
        IDataOptions Options { get; }

        /// <summary>
        /// 属性对象集
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObjectList DataSource { get; set; }

        /// <summary>
        /// 选中的属性对象集
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject[] SelectedItems { get; set; }

        /// <summary>
        /// 当前选中的属性对象
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject CurrentItem { get; set; }

        /// <summary>
        /// 当前选中的列
        /// </summary>
        IDataColumn FocusedColumn { get; set; }

        /// <summary>
        /// 是否有当前选中的列
        /// </summary>
        bool Focused { get; }

        /// <summary>
        /// 设置表格控件焦点
        /// </summary>
        void Focus();

        /// <summary>
        /// 被选中对象的数量
        /// </summary>
        int SelectedItemsCount { get; }

        /// <summary>
        /// 当前选中属性对象是否被选中
        /// </summary>
        bool CurrentItemSelected { get; }

        /// <summary>
        /// 提交编辑的数据
        /// </summary>
        void PostEditor();
        
        /// <summary>
        /// 设置列错误信息
        /// </summary>
        /// <param name="column"></param>
        /// <param name="errMsg"></param>
        void SetColumnError(IDataColumn column, string errMsg);

        /// <summary>
        /// 清除所有列错误信息
        /// </summary>
        void ClearColumnErrors();

        /// <summary>
        /// 移动当前选中属性对象
        /// </summary>
        /// <param name="name">属性名，等于当前属性对象的属性指定值的对象</param>
        /// <param name="value">属性值，等于对象属性的值</param>
        bool Locate(string name, object value);

        /// <summary>
        /// Bof and Eof report the two ends of the cursor that the Move methods below walk over the
        /// bound list.
        /// </summary>
        bool Bof { get; }
        bool Eof { get; }
        /// <summary>
        /// Each move returns a bool, so a caller can tell whether the position changed instead of
        /// checking Bof or Eof afterwards.
        /// </summary>
        bool MoveNext();
        bool MovePrior();
        bool MoveLast();
        bool MoveFirst();

        /// <summary>
        /// 执行事件
        /// </summary>
        event EventHandler<DataControlEventArgs> EventHandler;

        /// <summary>
        /// 表格事件
        /// </summary>
        IDataControlEvents Events { get; }

        /// <summary>
        /// 图标列表
        /// </summary>
        System.Windows.Forms.ImageList ImageList { get; set; }

        /// <summary>
        /// Must be matched by EndUpdate. A missing EndUpdate leaves the control in update mode.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
        void Refresh();
        /// <summary>
        /// Maps a point in screen coordinates to the BizObject under it. DragEventArgs from
        /// DragDrop and DragOver already give screen coordinates, while MouseEventArgs from MouseUp
        /// are client coordinates and need Control.PointToScreen first.
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject ItemAt(int screenX, int screenY);
        void SelectAll();
        /// <summary>
        /// Opens the find panel and moves focus into it. IDataOptions.SupportsFindPanel reports
        /// whether the view has one.
        /// </summary>
        void ShowAndFocusFindPanel();
    }
}
