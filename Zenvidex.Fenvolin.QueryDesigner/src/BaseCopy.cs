/*
 * Default copier: every pair counts as copyable, but copying throws NotSupportedException unless a
 * subclass overrides CopyObject.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System;

    /// <summary>
    /// 对象复制器的基类
    /// </summary>
    internal class BaseCopy : IObjectCopy
    {
        public virtual bool CanCopyObject(object objSource, object objTo)
        {
            return true;
        }

        public virtual bool CopyObject(object objSource, object objTo)
        {
            throw new NotSupportedException();
        }
    }
}
