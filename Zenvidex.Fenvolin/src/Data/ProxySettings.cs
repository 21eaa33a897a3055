/*
 * Record of proxy settings: connection mode, proxy address, whether explicit credentials are used,
 * and the domain, login and plain-text password. All setters are private, so the static Create is
 * the only way to build one. Create takes the login as one full string and splits it through
 * ProxyPrincipal.Create.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    public sealed class ProxySettings
    {
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public static ProxySettings Create(
            ProxyMode proxyMode,
            Uri proxyAddress,
            bool useAuthentication,
            string fullLogin,
            string password)
        {
            // A malformed full login such as "CORP\a\b" makes this throw NotSupportedException, so
            // Create fails instead of storing a bad login. A null or blank login leaves Domain and
            // Login null.
            ProxyPrincipal principal = ProxyPrincipal.Create(fullLogin);
            var settings = new ProxySettings
            {
                Mode = proxyMode,
                ProxyAddress = proxyAddress,
                UseAuthentication = useAuthentication,
                Domain = principal.Domain,
                Login = principal.Login,
                Password = password
            };
            return settings;
        }

        public ProxyMode Mode { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public Uri ProxyAddress { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public bool UseAuthentication { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public string Domain { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public string Login { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public string Password { [method: MethodImpl(MethodImplOptions.NoInlining)] get; [method: MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
