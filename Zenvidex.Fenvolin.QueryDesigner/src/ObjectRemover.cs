/*
 * Removes a part from its owning query by handing it to the remover registered for its type. Both
 * methods walk from the object's runtime type up through its base classes and use the first
 * registered type they find, so a class derived from SourceBase reaches BaseSourceRemover. A null
 * or unmatched object gives false.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 对象删除器
    /// </summary>
    internal class ObjectRemover
    {
        /// <summary>
        /// Keyed by exact type; the lookup methods supply the base-class search.
        /// </summary>
        private Dictionary<Type, IObjectRemover> _list;

        internal ObjectRemover()
        {
            this._list = new Dictionary<Type, IObjectRemover>();
            this._list.Add(typeof(QueryColumn), new QueryColumnRemover());
            this._list.Add(typeof(QueryParameter), new ParameterRemover());
            this._list.Add(typeof(OrderByItem), new OrderByRemover());
            this._list.Add(typeof(TempTable), new TempTableRemover());
            this._list.Add(typeof(Join), new JoinRemover());
            this._list.Add(typeof(SourceBase), new BaseSourceRemover());
        }

        /// <summary>
        /// 知否可以移除对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CanRemoveObject(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The walk stops before object and never looks at interfaces.
            for (Type t = obj.GetType(); t != typeof(object); t = t.BaseType)
            {
                if (this._list.ContainsKey(t))
                {
                    // The first match's answer is returned directly, so a more general registered
                    // base type is never consulted.
                    return this._list[t].CanRemoveObject(obj);
                }
            }
            return false;
        }

        public bool RemoveObject(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            for (Type t = obj.GetType(); t != typeof(object); t = t.BaseType)
            {
                if (this._list.ContainsKey(t))
                {
                    return this._list[t].RemoveObject(obj);
                }
            }
            return false;
        }
    }
}
