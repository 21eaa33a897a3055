/*
 * Builds a two-way map between view types and their Views ids once, in the static constructor, by
 * reflecting over the executing assembly's exported types. The two lookup methods only read those
 * maps and throw NotSupportedException for any type or id that was not registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zenvidex.Fenvolin.QB
{
    internal static class PublicViewRepository
    {
        /// <summary>
        /// Both maps are filled in the same loop, so each one is the inverse of the other.
        /// </summary>
        private static readonly IDictionary<Type, Views> _viewIds;
        private static readonly IDictionary<Views, Type> _viewTypes;

        static PublicViewRepository()
        {
            _viewIds = new Dictionary<Type, Views>();
            _viewTypes = new Dictionary<Views, Type>();
            // A type qualifies only if its direct base type is ViewBase, so a class that derives
            // from ViewBase through another class is skipped.
            foreach (var t in Assembly.GetExecutingAssembly()
                .GetExportedTypes()
                .Where(t => t.Namespace == "Zenvidex.Fenvolin.QB.Schema.Views" && t.BaseType == typeof(ViewBase)))
            {
                var attribute = t.GetCustomAttribute<ViewIdAttribute>();
                if (attribute == null)
                {
                    // Throwing here fails the static constructor, so every later use of this class
                    // throws TypeInitializationException.
                    throw new NotSupportedException($"View {t.FullName} must have the {nameof(ViewIdAttribute)} attribute set to an instance of the {nameof(Views)} enum: {t.Name}.");
                }
                // Dictionary.Add throws if two views share an id, which also fails initialization.
                _viewIds.Add(t, attribute.ViewId);
                _viewTypes.Add(attribute.ViewId, t);
            }
        }

        public static Views GetViewId<T>() where T:ViewBase
        {
            if (_viewIds.TryGetValue(typeof (T), out var viewId))
            {
                return viewId;
            }
            throw new NotSupportedException("Unregistered view" + typeof (T).FullName);
        }

        public static Type GetViewById(Views viewId)
        {
            if (_viewTypes.TryGetValue(viewId, out var viewType))
            {
                return viewType;
            }
            throw new NotSupportedException($"Unregistered {nameof(Views)}.{viewId}");
        }
    }
}
