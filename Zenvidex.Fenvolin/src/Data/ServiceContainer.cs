/*
 * Process-wide registry that maps an interface type to one service instance, plus a plain
 * start/length Range struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    public struct Range
    {
        public int Start;
        public int Length;
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public Range(int start, int length)
        {
            Start = start;
            Length = length;
        }
    }

    public static class ServiceContainer
    {
        private static readonly IDictionary<object, object> _services = new Dictionary<object, object>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetService<T>()
        {
            // Lookup is by exact type, so a service registered as IResourceService is found only
            // through GetService<IResourceService>(). An unregistered type throws
            // NotSupportedException.
            if (_services.TryGetValue(typeof(T), out var service))
            {
                return (T)service;
            }

            throw new NotSupportedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddService<T>(T service) where T : class
        {
            // Only interface types are accepted, and null throws ArgumentNullException. A later
            // registration for the same interface replaces the earlier one.
            if (!typeof(T).IsInterface)
            {
                throw new NotSupportedException();
            }

            _services[typeof(T)] = service ?? throw new ArgumentNullException(nameof(service));
        }
    }
}
