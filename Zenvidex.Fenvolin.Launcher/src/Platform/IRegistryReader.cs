namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for reading data from the registry.
    /// </summary>
    public interface IRegistryReader
    {
        #region Methods

        /// <summary>
        /// Retrieves the <see cref="object"/> associated with the specified name, in the specified registry key.
        /// </summary>
        /// <param name="registryKey">
        /// The full name of the key to search under. 
        /// 
        /// This must start with either CURRENT_USER, LOCAL_MACHINE, CLASSES_ROOT, USERS or CURRENT_CONFIG.
        /// </param>
        /// <param name="valueName">
        /// The name of the key to retrieve.
        /// </param>
        /// <param name="defaultValue">
        /// The object to return if keyName does not exist.
        /// </param>
        /// <returns>
        /// The <see cref="object"/> value in the specified key if successful; otherwise, the specified <paramref name="defaultValue"/>.
        /// </returns>
        object GetValue(string registryKey, string valueName, object defaultValue);

        #endregion
    }
}
