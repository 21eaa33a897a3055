/*
 * Reports whether a server name begins with the text returned by StringCipher.Decrypt(71018),
 * ignoring case under the invariant culture. A null name throws NullReferenceException.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;

    internal static class SqlServerEdition
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsLocalDb(string serverName)
        {
            return serverName.StartsWith(StringCipher.Decrypt(71018), StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
