/*
 * Defines the argument objects that data grid, tree and action events pass to their handlers. The
 * classes share no state with one another. Each class sets its context once in the constructor and
 * keeps it in readonly fields, so handlers can read it but not replace it. That context can be a
 * record, a column, a value, an exception, or an expansion or focus flag. Settable members such as
 * Allow, DragObject, ImageIndex, the cell styling values, ColumnEditorStyle, ComparisonResult and
 * Handled are how a handler passes a decision back on the same instance. The two action classes
 * only declare abstract getters, and the select-image class inherits from the state-image class.
 */
using Zenvidex.Fenvolin.Base.Common;
using Zenvidex.Fenvolin.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Base {

    #region 事件参数基类

    /// <summary>功能按钮的执行事件方法</summary>
    public abstract class ActionExecuteEventArgs : EventArgs {
        /// <summary>功能按钮的执行事件方法</summary>
        public abstract IAction Action { get; }

        /// <summary>触发执行动作的原始功能按钮菜单项控件</summary>
        public abstract Control ClickControl { get; }

        /// <summary>触发执行动作的原始功能按钮菜单项组件</summary>
        public abstract System.ComponentModel.Component ClickComponent { get; }
    }



    /// <summary>功能按钮的状态更新事件参数</summary>
    public abstract class ActionUpdateEventArgs : System.EventArgs {
        /// <summary>功能按钮</summary>
        public abstract IAction Action { get; }
    }

    #endregion

    #region 数据展示控件(DataControl)事件参数

    /// <summary>数据展示控件指定图标索引未找到事件参数</summary>
    public sealed class DataControlMissedImageIndexEventArgs : EventArgs {
        /// <summary>
        /// The record whose image index could not be found. It is readonly, so the pair this
        /// instance describes never changes after construction.
        /// </summary>
        private readonly BizObject _BizObject;
        /// <summary>
        /// The requested index, kept exactly as given. This class has no setter, so a handler can
        /// observe the missing index but cannot substitute another one.
        /// </summary>
        private readonly int _ImageIndex;

        /// <summary>构造函数</summary>
        /// <param name="item">输出项目实例</param>
        /// <param name="imageIndex">图标索引</param>
        public DataControlMissedImageIndexEventArgs( BizObject item , int imageIndex ) {
            // Both values are stored as passed, with no null or range check. BizObject may be
            // null, and ImageIndex may be any Int32, including negative values.
            _BizObject = item;
            _ImageIndex = imageIndex;
        }

        /// <summary>数据实体对象</summary>
        /// <value>操作的数据实体对象</value>
        public BizObject BizObject { get { return _BizObject; } }

        /// <summary>图标索引</summary>
        /// <value>键值</value>
        public int ImageIndex { get { return _ImageIndex; } }
    }


    /// <summary>数据展示控件拖拽事件参数</summary>
    public sealed class DataControlGetDragObjectEventArgs : EventArgs {
        /// <summary>
        /// The constructor never assigns this field, so it stays null until a handler sets
        /// DragObject. A reader therefore sees null when no handler supplied an object.
        /// </summary>
        private IDragObject _DragObject;
        private readonly BizObject _BizObject;

        /// <summary>构造函数</summary>
        /// <param name="item">拖拽实体</param>
        public DataControlGetDragObjectEventArgs( BizObject item ) {
            // Only the dragged record is taken here. The drag object is left for handlers to fill
            // in.
            _BizObject = item;
        }

        /// <summary>拖拽对象</summary>
        /// <value>可拖放对象</value>
        public IDragObject DragObject {
            get { return _DragObject; }
            // This is a plain assignment with no validation. When several handlers share this
            // instance, the last one to assign wins.
            set { _DragObject = value; }
        }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject BizObject { get { return _BizObject; } }
    }

    /// <summary>数据展示控件焦点行修改参数</summary>
    public sealed class DataControlFocusedRowChangedEventArgs : EventArgs {
        /// <summary>
        /// The newly focused row, which FocusedRowHandle returns as this BizObject itself.
        /// </summary>
        readonly BizObject _BizObject;
        /// <summary>
        /// The previously focused row, returned by PreviousFocusedRow. The constructor checks
        /// neither row, so either may be null.
        /// </summary>
        readonly BizObject _PreviousBizObject;

        /// <summary>构造函数</summary>
        /// <param name="previousFocusedRow">原来激活的实体</param>
        /// <param name="focusedRow">新激活的实体</param>
        public DataControlFocusedRowChangedEventArgs( BizObject previousFocusedRow , BizObject focusedRow ) {
            // The argument order is previous row first, then the new row. Both parameters are
            // BizObject, so swapping them at a call site still compiles and silently exchanges
            // FocusedRowHandle and PreviousFocusedRow.
            _PreviousBizObject = previousFocusedRow;
            _BizObject = focusedRow;
        }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject FocusedRowHandle { get { return _BizObject; } }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject PreviousFocusedRow { get { return _PreviousBizObject; } }
    }


    /// <summary>数据展示控件焦点列修改参数</summary>
    public sealed class DataControlFocusedColumnChangedEventArgs : EventArgs {
        /// <summary>
        /// The newly focused column, returned by FocusedColumn.
        /// </summary>
        readonly IDataColumn _Column;
        /// <summary>
        /// The column that had focus before, returned by PreviousFocusedColumn.
        /// </summary>
        readonly IDataColumn _PreviousColumn;

        /// <summary>构造函数</summary>
        /// <param name="focusedColumn">新激活的列</param>
        /// <param name="previousFocusedColumn">原来激活的列</param>
        public DataControlFocusedColumnChangedEventArgs( IDataColumn focusedColumn , IDataColumn previousFocusedColumn ) {
            // Here the new column comes first, which is the reverse of the row-focus arguments
            // above. Because both parameters are IDataColumn, passing them in row order would
            // compile and invert the two properties.
            _Column = focusedColumn;
            _PreviousColumn = previousFocusedColumn;
        }

        /// <summary>焦点列</summary>
        /// <value>新激活的列</value>
        public IDataColumn FocusedColumn { get { return _Column; } }

        /// <summary>原焦点列</summary>
        /// <value>原来激活的列</value>
        public IDataColumn PreviousFocusedColumn { get { return _PreviousColumn; } }
    }


    /// <summary>数据展示控件行项目访问事件参数</summary>
    public sealed class DataControlRowObjectEventArgs : EventArgs {
        /// <summary>
        /// The single row this event concerns. It is stored unchecked, so it is null when the
        /// raiser passes null.
        /// </summary>
        private readonly BizObject _BizObject;

        /// <summary>构造函数</summary>
        /// <param name="row">行对象</param>
        public DataControlRowObjectEventArgs( BizObject row ) {
            _BizObject = row;
        }

        /// <summary>数据实体对象</summary>
        /// <value>操作的数据实体对象</value>
        public BizObject Row { get { return _BizObject; } }
    }

    /// <summary>数据展示控件获取行许可状态参数</summary>
    public sealed class DataControlRowAllowEventArgs : EventArgs {
        /// <summary>
        /// The constructor sets this to true, so the row operation stays permitted unless a handler
        /// sets Allow to false.
        /// </summary>
        private Boolean _Allow;
        private readonly BizObject _BizObject;

        /// <summary>构造函数</summary>
        /// <param name="row">行对象</param>
        public DataControlRowAllowEventArgs( BizObject row ) {
            // Starting at true means a handler only has to act in order to deny. With no handlers
            // attached, the value read back is true.
            _Allow = true;
            _BizObject = row;
        }

        /// <summary>允许</summary>
        /// <value>是否允许行操作</value>
        public Boolean Allow {
            get { return _Allow; }
            // Handlers share this instance, so a later handler can set true again after an earlier
            // one set false. The last assignment is what remains.
            set { _Allow = value; }
        }

        /// <summary>数据实体对象</summary>
        /// <value>操作的数据实体对象</value>
        public BizObject Row { get { return _BizObject; } }
    }


    /// <summary>数据展示控件获取单元格参数事件参数</summary>
    public sealed class DataControlGetCellParamsEventArgs : EventArgs {
        /// <summary>
        /// Starts false. A handler sets it to report that it supplied its own cell parameters.
        /// </summary>
        private bool _Handled;
        private Image _Image;
        /// <summary>
        /// This is not a constructor parameter, so it stays null until a handler assigns an SVG
        /// image.
        /// </summary>
        private ISvgImage _SvgImage;
        /// <summary>
        /// Column and Property are the only readonly members here and identify the cell being
        /// described. Every other value can be read and replaced.
        /// </summary>
        private readonly IDataColumn _Column;
        /// <summary>
        /// Starts as the text the raiser passed in. A handler overwrites it to change the displayed
        /// text.
        /// </summary>
        private string _DisplayText;
        private readonly Property _Property;
        private Font _Font;
        /// <summary>
        /// Color is a struct, so BackColor and ForeColor hold copies and cannot be null, unlike
        /// Font and Image.
        /// </summary>
        private Color _BackColor;
        private Color _ForeColor;

        /// <summary>构造函数</summary>
        /// <param name="image">图片</param>
        /// <param name="column">列对象</param>
        /// <param name="displayText">显示文本</param>
        /// <param name="property">字段信息</param>
        /// <param name="font">字体</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="foreColor">前景颜色</param>
        public DataControlGetCellParamsEventArgs(
            Image image ,
            IDataColumn column ,
            string displayText ,
            Property property ,
            Font font ,
            Color backColor ,
            Color foreColor
            ) {
            // The constructor assigns through the public setters, which here are plain field
            // writes, so the effect equals writing the fields directly. Writing false to Handled
            // matches the field default.
            Handled = false;
            Image = image;
            _Column = column;
            DisplayText = displayText;
            _Property = property;
            Font = font;
            BackColor = backColor;
            ForeColor = foreColor;
        }

        /// <summary>已处理</summary>
        /// <value>是否已经处理过参数</value>
        public Boolean Handled {
            get { return _Handled; }
            set { _Handled = value; }
        }

        /// <summary>图片</summary>
        /// <value>单元格的图片</value>
        public Image Image {
            // Image, DisplayText, Font and both colors all have plain setters with no checks, so a
            // handler may set Image or Font to null.
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>SvgImage图片</summary>
        /// <value>单元格的SVG图片</value>
        public ISvgImage SvgImage {
            get { return _SvgImage; }
            set { _SvgImage = value; }
        }

        /// <summary>列实例对象</summary>
        /// <value>操作的列实例对象</value>
        public IDataColumn Column { get { return _Column; } }

        /// <summary>显示文本</summary>
        /// <value>单元格的显示文本</value>
        public string DisplayText {
            get { return _DisplayText; }
            set { _DisplayText = value; }
        }

        /// <summary>字段信息</summary>
        /// <value>单元格的字段信息</value>
        public Property Property { get { return _Property; } }

        /// <summary>字体</summary>
        /// <value>单元格的字体</value>
        public Font Font {
            get { return _Font; }
            set { _Font = value; }
        }

        /// <summary>背景颜色</summary>
        /// <value>单元格的背景颜色</value>
        public Color BackColor {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        /// <summary>前景颜色</summary>
        /// <value>单元格的前景颜色</value>
        public Color ForeColor {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }
    }

    /// <summary>数据展示控件获取状态图片索引事件参数</summary>
    public class DataControlGetStateImageIndexEventArgs : EventArgs {
        /// <summary>
        /// The row whose state image is being chosen. It is readonly both here and in the derived
        /// select-image class.
        /// </summary>
        private readonly BizObject _BizObject;
        /// <summary>
        /// Mutable so a handler can replace the index the raiser proposed. There is no range check,
        /// so -1 or an index beyond any image list passes through unchanged.
        /// </summary>
        private int _ImageIndex;
        /// <summary>
        /// Expansion state as given at construction. It is read-only, so a handler can use it but
        /// cannot change it.
        /// </summary>
        private readonly Boolean _Expanded;

        /// <summary>构造函数</summary>
        /// <param name="row">行对象</param>
        /// <param name="imageIndex">图标索引</param>
        /// <param name="expanded">展开</param>
        public DataControlGetStateImageIndexEventArgs( BizObject row , int imageIndex , Boolean expanded ) {
            _BizObject = row;
            // Assigned through the property, the only member of this class that a handler may
            // change.
            ImageIndex = imageIndex;
            _Expanded = expanded;
        }

        /// <summary>功能实体对象</summary>
        /// <value>操作的数据实体对象</value>
        public BizObject Row { get { return _BizObject; } }

        /// <summary>图标索引</summary>
        /// <value>键值</value>
        public int ImageIndex {
            get { return _ImageIndex; }
            set { _ImageIndex = value; }
        }

        /// <summary>展开</summary>
        /// <value>当前行是否展开</value>
        public Boolean Expanded { get { return _Expanded; } }
    }

    /// <summary>数据展示控件获取行选定状态图片索引事件参数</summary>
    public sealed class DataControlGetSelectImageIndexEventArgs : DataControlGetStateImageIndexEventArgs {
        /// <summary>
        /// The one flag this subclass adds. Row, ImageIndex and Expanded come from the base class,
        /// so ImageIndex stays settable here as well.
        /// </summary>
        private readonly Boolean _Focused;

        /// <summary>构造函数</summary>
        /// <param name="row">行对象</param>
        /// <param name="imageIndex">图标索引</param>
        /// <param name="focused">聚焦</param>
        /// <param name="expanded">展开</param>
        public DataControlGetSelectImageIndexEventArgs( BizObject row , int imageIndex , Boolean focused , Boolean expanded )
            : base( row , imageIndex , expanded ) {
            // The base constructor has already stored the row, index and expansion state before
            // this line runs, so only the focus flag remains to set.
            _Focused = focused;
        }

        /// <summary>聚焦</summary>
        /// <value>当前行是否聚焦</value>
        public Boolean Focused { get { return _Focused; } }
    }

    /// <summary>数据展示控件获取自定义单元格编辑器事件参数</summary>
    public sealed class DataControlGetCustomEditorEventArgs : EventArgs {
        /// <summary>
        /// Never null, because the constructor throws before storing a null value.
        /// </summary>
        private readonly BizObject _BizObject;
        private readonly IDataColumn _Column;
        /// <summary>
        /// Starts as the column's own EditorStyle. The setter writes only this field and leaves
        /// column.EditorStyle untouched.
        /// </summary>
        private ColumnEditorStyle _ColumnEditorStyle;

        /// <summary>构造函数</summary>
        /// <param name="bizObject">实例对象</param>
        /// <param name="column">列对象</param>
        public DataControlGetCustomEditorEventArgs( BizObject bizObject , IDataColumn column ) {
            // Throws ArgumentNullException naming "bizObject" when it is null, so no instance can
            // exist with a null record.
            _BizObject = bizObject ?? throw new ArgumentNullException( "bizObject" );
            _Column = column ?? throw new ArgumentNullException( "column" );
            // This line must come after the column null check above. Reading EditorStyle on a null
            // column would otherwise throw NullReferenceException instead of
            // ArgumentNullException.
            ColumnEditorStyle = column.EditorStyle;
        }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject BizObject { get { return _BizObject; } }

        /// <summary>列实例对象</summary>
        /// <value>操作的列实例对象</value>
        public IDataColumn Column { get { return _Column; } }

        /// <summary>编辑器样式</summary>
        /// <value>用户自定义的编辑器样式</value>
        public ColumnEditorStyle ColumnEditorStyle {
            get { return _ColumnEditorStyle; }
            set { _ColumnEditorStyle = value; }
        }
    }

    /// <summary>数据展示控件初始化编辑事件参数</summary>
    public sealed class DataControlInitializeColumnEditEventArgs : EventArgs {
        private readonly BizObject _BizObject;
        private readonly ColumnEditorStyle _Style;
        /// <summary>
        /// Only this reference is fixed. The constructor does not check it, nor the record or
        /// style, so unlike the custom-editor arguments any of the three may be null.
        /// </summary>
        private readonly IDataColumnEditor _DataColumnEditor;

        /// <summary>构造函数</summary>
        /// <param name="bizObject">功能对象</param>
        /// <param name="style">编辑器样式</param>
        /// <param name="dataColumnEditor">数据列编辑控件</param>
        public DataControlInitializeColumnEditEventArgs( BizObject bizObject , ColumnEditorStyle style , IDataColumnEditor dataColumnEditor ) {
            _BizObject = bizObject;
            _Style = style;
            _DataColumnEditor = dataColumnEditor;
        }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject BizObject { get { return _BizObject; } }

        /// <summary>编辑器样式</summary>
        /// <value>用户自定义的编辑器样式</value>
        public ColumnEditorStyle Style { get { return _Style; } }

        /// <summary>编辑器控件</summary>
        /// <value>数据列的编辑控件</value>
        public IDataColumnEditor DataColumnEditor { get { return _DataColumnEditor; } }
    }

    /// <summary>数据展示控件访问出错事件参数</summary>
    public sealed class DataControlErrorEventArgs : EventArgs {
        /// <summary>
        /// Records which kind of operation failed. It is kept next to the record and value so a
        /// handler can tell failures apart.
        /// </summary>
        private readonly DataControlOperation _Operation;
        private readonly BizObject _BizObject;
        /// <summary>
        /// Stored separately from ErrorText, and neither is derived from the other here, so either
        /// may be null on its own.
        /// </summary>
        private readonly Exception _Exception;
        /// <summary>
        /// Typed as object, so any boxed value or null fits.
        /// </summary>
        private readonly object _Value;
        private readonly string _ErrorText;

        /// <summary>构造函数</summary>
        /// <param name="operation">操作类型</param>
        /// <param name="bizObject">功能对象</param>
        /// <param name="exception">异常对象</param>
        /// <param name="value">值</param>
        /// <param name="errorText">错误文本</param>
        public DataControlErrorEventArgs( DataControlOperation operation , BizObject bizObject , Exception exception , object value , string errorText ) {
            // All five values are stored as passed, without checks. The class has no setter, so a
            // handler can only observe the failure.
            _Operation = operation;
            _BizObject = bizObject;
            _Exception = exception;
            _Value = value;
            _ErrorText = errorText;
        }

        /// <summary>操作类型</summary>
        /// <value>出错时的操作类型</value>
        public DataControlOperation Operation { get { return _Operation; } }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject BizObject { get { return _BizObject; } }

        /// <summary>异常实例</summary>
        /// <value>异常存在时的实例对象</value>
        public Exception Exception { get { return _Exception; } }

        /// <summary>值</summary>
        /// <value>当前值</value>
        public object Value { get { return _Value; } }

        /// <summary>错误文本</summary>
        /// <value>当前错误文本</value>
        public string ErrorText { get { return _ErrorText; } }
    }

    /// <summary>数据展示控件改变编辑器单元格内容的事件参数</summary>
    public sealed class DataControlCellValueChangingEventArgs : EventArgs {
        private readonly BizObject _BizObject;
        private readonly IDataColumn _Column;
        /// <summary>
        /// The proposed value, typed as object. It is readonly, so a handler cannot substitute a
        /// different value through these arguments.
        /// </summary>
        private readonly object _Value;

        /// <summary>构造函数</summary>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <param name="value">值</param>
        public DataControlCellValueChangingEventArgs( BizObject row , IDataColumn column , object value ) {
            // Row, column and value are stored unchecked, so any of them may be null.
            _BizObject = row;
            _Column = column;
            _Value = value;
        }

        /// <summary>功能实体对象</summary>
        /// <value>操作的功能实体对象</value>
        public BizObject Row { get { return _BizObject; } }

        /// <summary>列实例对象</summary>
        /// <value>编辑的数据列对象</value>
        public IDataColumn Column { get { return _Column; } }

        /// <summary>值</summary>
        /// <value>编辑器单元格的值</value>
        public object Value { get { return _Value; } }
    }


    /// <summary>数据展示控件查看自定义过滤器事件参数</summary>
    public sealed class DataControlCustomFilterDialogEventArgs : EventArgs {
        private readonly IDataColumn _Column;
        /// <summary>
        /// Starts false. A handler sets it to true to report that it dealt with the filter request
        /// for Column.
        /// </summary>
        private Boolean _Handled;

        /// <summary>构造函数</summary>
        /// <param name="column">列</param>
        public DataControlCustomFilterDialogEventArgs( IDataColumn column ) {
            _Column = column;
            // Handled is reset explicitly, although false is already the field default.
            Handled = false;
        }

        /// <summary>列实例对象</summary>
        /// <value>过滤的数据列对象</value>
        public IDataColumn Column { get { return _Column; } }

        /// <summary>已处理</summary>
        /// <value>是否已经处理过参数</value>
        public Boolean Handled {
            get { return _Handled; }
            set { _Handled = value; }
        }
    }


    /// <summary>数据展示控件自定义表格列排序事件参数</summary>
    public sealed class DataControlCustomColumnSortEventArgs : EventArgs {
        private readonly IDataColumn _Column;
        /// <summary>
        /// The sort direction is readonly and given for information only. Nothing in this class
        /// adjusts ComparisonResult based on it.
        /// </summary>
        private readonly SortOrder _SortOrder;
        /// <summary>
        /// Object1 and Object2 are the records paired with Value1 and Value2, in that order. They
        /// let a handler compare on other data of the same rows.
        /// </summary>
        private readonly BizObject _Object1;
        private readonly BizObject _Object2;
        private readonly object _Value1;
        private readonly object _Value2;
        /// <summary>
        /// Starts at 0, and a handler writes its comparison result here. Any Int32 is accepted
        /// without clamping, so 100 is stored as 100 rather than reduced to 1.
        /// </summary>
        private Int32 _ComparisonResult;
        /// <summary>
        /// Independent of ComparisonResult, because setting one never changes the other. A handler
        /// that supplies a result must set both.
        /// </summary>
        private Boolean _Handled;

        /// <summary>构造函数</summary>
        /// <param name="column">数据列</param>
        /// <param name="sortOrder">排序方向</param>
        /// <param name="object1">第1个实例对象</param>
        /// <param name="object2">第2个实例对象</param>
        /// <param name="value1">要比较第1个值</param>
        /// <param name="value2">要比较第2个值</param>
        public DataControlCustomColumnSortEventArgs(
            IDataColumn column ,
            SortOrder sortOrder ,
            BizObject object1 ,
            BizObject object2 ,
            object value1 ,
            object value2
            ) {
            _Column = column;
            _SortOrder = sortOrder;
            _Object1 = object1;
            _Object2 = object2;
            _Value1 = value1;
            _Value2 = value2;
            // Both outputs are reset explicitly, so every new instance starts with a result of 0
            // and unhandled, whatever a previous comparison produced.
            ComparisonResult = 0;
            Handled = false;
        }

        /// <summary>列实例对象</summary>
        /// <value>排序的数据列对象</value>
        public IDataColumn Column { get { return _Column; } }

        /// <summary>排序方向</summary>
        /// <value>当前的排序方向</value>
        public SortOrder SortOrder { get { return _SortOrder; } }

        /// <summary>第1个业务对象</summary>
        /// <value>单元格左边实体业务对象</value>
        public BizObject Object1 { get { return _Object1; } }

        /// <summary>第2个业务对象</summary>
        /// <value>单元格右边实体业务对象</value>
        public BizObject Object2 { get { return _Object2; } }

        /// <summary>左值</summary>
        /// <value>单元格的左值</value>
        public object Value1 { get { return _Value1; } }

        /// <summary>右值</summary>
        /// <value>单元格的右值</value>
        public object Value2 { get { return _Value2; } }

        /// <summary>对比结果</summary>
        /// <value>两个值的比较结果</value>
        public int ComparisonResult {
            get { return _ComparisonResult; }
            // This is a plain field write. When several handlers share one instance, the last
            // assigned result is the one kept.
            set { _ComparisonResult = value; }
        }

        /// <summary>已处理</summary>
        /// <value>是否已经处理过参数</value>
        public Boolean Handled {
            get { return _Handled; }
            set { _Handled = value; }
        }
    }

    #endregion

}
