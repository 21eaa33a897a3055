/*
 * Adds a typed GetService to any IServiceProvider, casting the untyped lookup result to T.
 */
using System;

namespace Zenvidex.Fenvolin.Launcher.Platform
{
    public static class ServiceContainerExtensions
    {
        public static T GetService<T>(this IServiceProvider serviceProvider)
        {
            return (T) serviceProvider.GetService(typeof (T));
        }
    }
}
