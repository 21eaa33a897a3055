namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for a dependency injection container.
    /// </summary>
    public interface IServiceLocator
    {
        #region Methods

        /// <summary>
        /// Attempts to get a <see cref="T"/> from the container. Throws an exception, if <see cref="T"/> doesn't exist.
        /// </summary>
        /// <typeparam name="T">
        /// The service type.
        /// </typeparam>
        /// <returns>
        /// The instance of the service <see cref="T"/>.
        /// </returns>
        T GetService<T>() where T : class;

        /// <summary>
        /// Attempts to get a <see cref="T"/> from the container. Returns true if <see cref="T"/> exist.
        /// </summary>
        /// <typeparam name="T">
        /// The service type.
        /// </typeparam>
        /// <param name="service">
        /// The service if return value is true.
        /// </param>
        /// <returns>
        /// True if <see cref="T"/> exist; otherwise, false.
        /// </returns>
        bool TryGetService<T>(out T service) where T : class;

        #endregion
    }
}
