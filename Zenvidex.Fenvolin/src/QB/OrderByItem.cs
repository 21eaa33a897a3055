/*
 * Holds one sort key of a sortable owner: either the position of one of the owner's result columns
 * or an expression, plus a sort direction. Only whether the expression is null decides which of
 * the two applies, and ToString, the visitor walk and XML saving all branch on that. The item
 * keeps its owner so that a column position can be turned into a column name when rendered. XML
 * saving writes the owner, the direction and a flag, then only the field the flag selects; the
 * private constructor reads them back in the same shape.
 */
using System;

using System.Text;
using System.Runtime;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// 表示OrderBy中的一项.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class OrderByItem : MarshalByRefObject, IOwned<ISortable>, IXmlAware
    {
        private readonly ISortable _owner;
        private readonly int _columnIndex;
        private readonly Expression _expression;
        /// <summary>
        /// The only field that can change after construction; the others are fixed.
        /// </summary>
        private SortOrder _order;

        /// <summary>
        /// 内部使用，GroupBy的一个Alias排序项.
        /// </summary>		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal OrderByItem(ISortable owner, int columnIndex, SortOrder order)
        {
            // An owner is required because rendering by column position looks the name up in the
            // owner's Columns. The position itself is not checked here.
            if (owner == null)
                throw new System.ArgumentNullException("Owner", (string)(Translate)"构造是必须提供ISortable来源");
            _owner = owner;
            _columnIndex = columnIndex;
            _order = order;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal OrderByItem(ISortable owner, Expression expr, SortOrder order)
        {
            if (owner == null)
                throw new System.ArgumentNullException("Owner", (string)(Translate)"构造是必须提供ISortable来源");
            if (expr == null)
                throw new System.ArgumentNullException("expr");
            _owner = owner;
            _expression = expr;
            _order = order;
            // -1 marks that this item does not sort by column position.
            _columnIndex = -1;
        }

        /// <summary>
        /// 确定当前的OrderByItem是否是按照QueryColumn排序.
        /// </summary>
        public bool ByQueryColumn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Column mode is the case with no expression; the index is not consulted, and it
                // is meaningful only when this is true.
                return _expression == null;
            }
        }

        /// <summary>
        /// 如果是按QueryColumn排序，那么这个属性返回QueryColumn的索引号.
        /// </summary>
        public int QueryColumnIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _columnIndex;
            }
        }

        /// <summary>
        /// 如果是按表达式排序，这个属性返回表达式.
        /// </summary>
        public Expression Expression
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _expression;
            }
        }

        /// <summary>
        /// OrderByItem实例的排序方式.
        /// </summary>
        public SortOrder SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _order;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _order = value;
            }
        }

        /// <summary>
        /// 使用指定格式打印输出该实例信息.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Example: index 2 whose column is named Amount, sorted descending, gives "Amount
            // DESC". Any other sort order adds nothing, so ascending prints just the name.
            string ret = ByQueryColumn ? Owner.Columns[_columnIndex].Name : _expression.ToString();
            if (_order == SortOrder.Descending)
                return ret + " DESC";
            return ret;
        }

        /// <summary>
        /// 通过实现Accept方法,使visitor能访问此类.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Accept(Visitor visitor)
        {
            visitor.Visit(this);
            // Column-position items have nothing below them to visit; expression items hand the
            // visitor on to their expression.
            if (!ByQueryColumn)
                _expression.Accept(visitor);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static SortOrder SortOrderFromString(string order)
        {
            try
            {
                // Case-insensitive parse of the enum name that ToXml wrote; any failure, including
                // null or an unknown name, becomes NotSupportedException.
                return (SortOrder)Enum.Parse(typeof(SortOrder), order, true);
            }
            catch
            {
                throw new System.NotSupportedException(string.Format((string)(Translate)"不支持类型{0}", order));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IXmlAware.ToXml(XmlInfo info)
        {
            // The owner is cast to IXmlAware to be saved, so an owner without that interface
            // throws InvalidCastException here.
            info.AddValue((IXmlAware)_owner, "Owner");
            info.AddString(_order.ToString(), "Order");
            info.AddBool(ByQueryColumn, "ByQueryColumn");
            if (ByQueryColumn)
            {
                info.AddInt(_columnIndex, "ColumnIndex");
            }
            else
            {
                info.AddValue(_expression, "Expression");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OrderByItem(XmlInfo info)
        {
            _owner = (ISortable)info.GetValue("Owner");
            _order = SortOrderFromString(info.GetString("Order"));
            // The flag chooses whether ColumnIndex or Expression is read, matching what ToXml
            // wrote.
            if (info.GetBool("ByQueryColumn"))
            {
                _columnIndex = info.GetInt("ColumnIndex");
            }
            else
            {
                _expression = (Expression)info.GetValue("Expression");
            }
        }

        /// <summary>
        /// OrderByItem实例的拥有者.
        /// </summary>
        public ISortable Owner
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _owner;
            }
        }
    }
}
