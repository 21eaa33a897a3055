using System;

namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for registering services.
    /// </summary>
    public interface IServiceRegistrar
    {
        #region Methods

        /// <summary>
        /// Adds a service to the service locator or container.
        /// </summary>
        /// <param name="serviceFactory">
        /// The factory to create the service with. Manually.
        /// </param>
        void AddService<T>(Func<IServiceLocator, T> serviceFactory);

        /// <summary>
        /// Adds a service to the service locator or container.
        /// </summary>
        /// <param name="serviceFactory">
        /// The factory to create the service with. No parameters.
        /// </param>
        void AddService<T>(Func<T> serviceFactory);

        #endregion
    }
}
