/*
 * Copier that accepts any SourceColumn source. It adds the source, converted to Expression, to the
 * target cast as QueryColumnCollection, and always reports success.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;

    /// <summary>
    /// 列复制器
    /// </summary>
    internal class ColumnCopy : BaseCopy
    {
        public override bool CanCopyObject(object objSource, object objTo)
        {
            return (objSource is SourceColumn);
        }

        public override bool CopyObject(object objSource, object objTo)
        {
            ((QueryColumnCollection)objTo).Add((Expression)(SourceColumn)objSource);
            return true;
        }
    }
}
