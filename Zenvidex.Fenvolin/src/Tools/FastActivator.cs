/*
 * Creates instances through compiled parameterless-constructor delegates, cached per type in a
 * ConcurrentDictionary, so reflection and compilation happen once per type. Value types without a
 * declared parameterless constructor get their default value. Other types without a public
 * parameterless constructor throw MissingMethodException. The generic overload casts the result.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;


namespace Zenvidex.Fenvolin.Tools
{
    public static class FastActivator
    {
        private static readonly ConcurrentDictionary<Type, Func<object>> KnownConstructors;

        static FastActivator()
        {
            KnownConstructors = new ConcurrentDictionary<Type, Func<object>>();
        }

        public static object CreateInstance(Type type)
        {
            // Under contention GetOrAdd may run the factory more than once, but only one delegate
            // is stored. A factory that throws caches nothing, so each call for that type repeats
            // the lookup and throws again.
            return KnownConstructors.GetOrAdd(type, t =>
            {
                var constructInfo = t.GetConstructor(Type.EmptyTypes);

                // Expression.New on the type itself yields the default struct, boxed by the
                // Convert.
                if (constructInfo == null && t.IsValueType)
                    return Expression.Lambda<Func<object>>(Expression.Convert(Expression.New(t), typeof(object))).Compile();

                if (constructInfo == null)
                    throw new MissingMethodException("Default constructor not found for type " + t.FullName);

                return Expression.Lambda<Func<object>>(Expression.Convert(Expression.New(constructInfo), typeof(object))).Compile();
            }).Invoke();
        }

        public static T CreateInstance<T>() where T : new()
        {
            return (T) CreateInstance(typeof (T));
        }
    }
}
