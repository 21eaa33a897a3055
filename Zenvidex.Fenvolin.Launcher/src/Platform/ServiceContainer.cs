/*
 * Process-wide service locator whose single static instance holds one lazily created service per
 * registered type. Services are registered through Registrar and fetched through the static
 * GetService or TryGetService. Each factory runs on the first request, and its result is returned
 * for every later request. Registering the same type twice throws ArgumentException from
 * Dictionary.Add.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using System.Collections.Generic;

    public sealed class ServiceContainer : IServiceLocator, IServiceRegistrar
    {
        private static readonly IServiceLocator _instance;
        /// <summary>
        /// Keyed by the type argument used at registration, so a service registered under an
        /// interface must be requested by that same interface.
        /// </summary>
        private readonly IDictionary<Type, Lazy<object>> _services;

        static ServiceContainer()
        {
            _instance = new ServiceContainer();
        }

        private ServiceContainer()
        {
            _services = new Dictionary<Type, Lazy<object>>();
        }

        /// <summary>
        /// Exposes the same single instance through its registrar interface.
        /// </summary>
        public static IServiceRegistrar Registrar => (IServiceRegistrar) _instance;

        T IServiceLocator.GetService<T>()
        {
            if (TryGetService(out T serviceInstance))
                return serviceInstance;

            // Unregistered types fail here with NotSupportedException, whereas TryGetService just
            // returns false.
            throw new NotSupportedException($"{typeof(T)} is not added to ServiceContainer.");
        }

        public bool TryGetService<T>(out T service) where T : class
        {
            if (_services.TryGetValue(typeof(T), out var serviceValue))
            {
                // Reading Value runs the factory on first access; the cast to T can only fail if a
                // factory's result is stored under another type.
                service = (T) serviceValue.Value;
                return true;
            }

            service = null;
            return false;
        }

        public void AddService<T>(Func<IServiceLocator, T> serviceFactory)
        {
            // The factory receives the container itself, so it can resolve its own dependencies,
            // which are in turn created on demand.
            _services.Add(typeof(T), new Lazy<object>(() => serviceFactory(this)));
        }

        public void AddService<T>(Func<T> serviceFactory)
        {
            _services.Add(typeof(T), new Lazy<object>(() => serviceFactory()));
        }

        public static T GetService<T>() where T : class
        {
            return _instance.GetService<T>();
        }
    }
}
