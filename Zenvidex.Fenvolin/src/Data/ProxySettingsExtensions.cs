/*
 * Turns stored ProxySettings into an IWebProxy for outgoing requests. It chooses the proxy object
 * by mode and attaches credentials built from the same settings.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    internal static class ProxySettingsExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ICredentials GetCredentials(this ProxySettings proxySettings)
        {
            // Without explicit authentication, the current user's default network credentials go
            // to the proxy. With it, the stored login and password are used, and the domain is
            // added only when it is non-blank.
            if (proxySettings.UseAuthentication)
            {
                if (!String.IsNullOrWhiteSpace(proxySettings.Domain))
                {
                    return new NetworkCredential(proxySettings.Login, proxySettings.Password, proxySettings.Domain);
                }
                else
                {
                    return new NetworkCredential(proxySettings.Login, proxySettings.Password);
                }
            }
            else
            {
                return CredentialCache.DefaultNetworkCredentials;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWebProxy GetProxy(this ProxySettings proxySettings)
        {
            // NoProxy yields null, Automatic uses the system-configured proxy, and Manual uses a
            // WebProxy pointed at ProxyAddress. Any other enum value throws NotSupportedException.
            switch (proxySettings.Mode)
            {
                case ProxyMode.NoProxy:
                {
                    return null;
                }
                case ProxyMode.Automatic:
                {
                    IWebProxy proxy = WebRequest.GetSystemWebProxy();
                    proxy.Credentials = GetCredentials(proxySettings);
                    return proxy;
                }
                case ProxyMode.Manual:
                {
                    var proxy = new WebProxy()
                    {
                        Address = proxySettings.ProxyAddress,
                        Credentials = GetCredentials(proxySettings)
                    };
                    return proxy;
                }
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
