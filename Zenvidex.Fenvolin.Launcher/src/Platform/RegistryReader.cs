/*
 * Thin wrapper over Registry.GetValue that rejects a blank key name. It returns defaultValue when
 * the value is absent and null when the key is absent, so callers must handle both.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using Microsoft.Win32;

    public sealed class RegistryReader : IRegistryReader
    {
        public object GetValue(string keyName, string valueName, object defaultValue)
        {
            if (string.IsNullOrWhiteSpace(keyName))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", "keyName");

            return Registry.GetValue(keyName, valueName, defaultValue);
        }
    }
}
