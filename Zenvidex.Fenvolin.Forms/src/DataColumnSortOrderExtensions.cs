/*
 * Converts between the DevExpress grid column sort order and the Windows Forms SortOrder in both
 * directions, mapping None, Ascending and Descending to the member of the same name. Any other
 * value throws NotSupportedException, so a round trip always returns the starting value.
 */
using DevExpress.Data;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 数据控件和数据列排序顺序之间的转换
    /// </summary>
    internal static class DataColumnSortOrderExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SortOrder ToSortOrder(this DevExpress.Data.ColumnSortOrder sortOrder)
        {
            // A value outside the three named members, such as one cast from an integer, reaches
            // the default branch and throws.
            switch (sortOrder)
            {
                case DevExpress.Data.ColumnSortOrder.None:
                    return SortOrder.None;
                case DevExpress.Data.ColumnSortOrder.Ascending:
                    return SortOrder.Ascending;
                case DevExpress.Data.ColumnSortOrder.Descending:
                    return SortOrder.Descending;
                default:
                    throw new NotSupportedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DevExpress.Data.ColumnSortOrder ToCustomSortOrder(this SortOrder sortOrder)
        {
            // Mirrors ToSortOrder case by case, so each method undoes the other.
            switch (sortOrder)
            {
                case SortOrder.None:
                    return DevExpress.Data.ColumnSortOrder.None;
                case SortOrder.Ascending:
                    return DevExpress.Data.ColumnSortOrder.Ascending;
                case SortOrder.Descending:
                    return DevExpress.Data.ColumnSortOrder.Descending;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
