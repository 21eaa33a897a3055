/*
 * Default remover: everything counts as removable, but RemoveObject throws NotSupportedException
 * unless a subclass overrides it.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System;

    /// <summary>
    /// 对象删除器的基类
    /// </summary>
    internal class BaseObjectRemover : IObjectRemover
    {
        public virtual bool CanRemoveObject(object obj)
        {
            return true;
        }

        public virtual bool RemoveObject(object obj)
        {
            throw new NotSupportedException();
        }
    }
}
