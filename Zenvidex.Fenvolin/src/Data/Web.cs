/*
 * Entry point for outgoing HTTP requests. Get and Post open a URL with explicit proxy settings or,
 * when none are given, with those from a process-wide settings provider. TestConnection swaps that
 * provider for the duration of one request to try a given set of settings. OpenInBrowser hands a
 * URL to the operating system. The file also holds the provider used by that test and the wrapper
 * exposing a WebResponse as IWebResponse, and TimeoutSec is a shared value starting at 30.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    // ----------------------------------------------------------------------------
    public static class Web
    {
        /// <summary>
        /// The setter replaces null with a direct provider, and the field starts with one. So the
        /// provider is never null, and Get and Post call GetSettings on it without checking.
        /// </summary>
        public static IProxySettingsProvider ProxySettingsProvider
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => _proxySettingsProvider;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    _proxySettingsProvider = DirectProxySettingsProvider.Create();
                }
                else
                {
                    _proxySettingsProvider = value;
                }
            }
        }

        // ----------------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IWebResponse Open(string url, string method, ProxySettings proxySettings)
        {
            return WebRequestImpl.Create(url, method, proxySettings).GetResponse();
        }
        
        // ----------------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWebResponse Get(string url, ProxySettings proxySettings = null)
        {
            // Explicit settings win; only a null argument falls back to the current provider.
            return Open(url, "GET", (proxySettings ?? _proxySettingsProvider.GetSettings()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWebResponse Post(string url, ProxySettings proxySettings = null)
        {
            return Open(url, "POST", (proxySettings ?? _proxySettingsProvider.GetSettings()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TestConnection(string url, ProxySettings proxySettings)
        {
            // The provider is static state shared by all callers. It is saved here and restored in
            // finally, even when the request or the read throws.
            IProxySettingsProvider prevProxy = ProxySettingsProvider;
            try
            {
                ProxySettingsProvider = new TestConnectionProxySettingsProvider(proxySettings);
                // Passing null makes Get take its settings from the test provider just installed,
                // which returns the proxySettings argument.
                using (IWebResponse webResponse = Web.Get(url, null))
                {
                    using (Stream responseStream = webResponse.GetResponseStream())
                    {
                        using (var streamReader = new StreamReader(responseStream))
                        {
                            // Reading the whole body makes the test fail on errors raised while
                            // downloading, not only while connecting. The text itself is
                            // discarded.
                            streamReader.ReadToEnd();
                            // Good. // Can throw exception.
                        }
                    }
                }
            }
            finally
            {
                ProxySettingsProvider = prevProxy;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenInBrowser(string url)
        {
            if (String.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentException("URL was not specified.", nameof(url));
            }

            try
            {
                // UseShellExecute lets the operating system open the URL with its default handler.
                // Any failure is rethrown as InvalidOperationException with the URL in the
                // message.
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed opening URL " + url, ex);
            }
        }

        // ----------------------------------------------------------------------------
        public static int TimeoutSec
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => s_TimeoutSec;
            [MethodImpl(MethodImplOptions.NoInlining)] set => s_TimeoutSec = value;
        }

        // ----------------------------------------------------------------------------
        private static IProxySettingsProvider _proxySettingsProvider = DirectProxySettingsProvider.Create();
        private static int s_TimeoutSec = 30;
    }

    /// <summary>
    /// Hands out one fixed ProxySettings object, and OpenDialog always returns false.
    /// </summary>
    internal sealed class TestConnectionProxySettingsProvider : IProxySettingsProvider
    {
        private readonly ProxySettings _proxySettings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TestConnectionProxySettingsProvider(ProxySettings proxySettings)
        {
            _proxySettings = proxySettings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxySettings GetSettings() => _proxySettings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenDialog(Exception ex) => false;
    }

    internal sealed class WebResponseImpl : IWebResponse
    {
        /// <summary>
        /// Disposing the wrapper disposes this underlying response.
        /// </summary>
        private readonly WebResponse _response;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WebResponseImpl(WebResponse response)
        {
            _response = response;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            _response.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream GetResponseStream()
        {
            return _response.GetResponseStream();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWebResponse Create(WebResponse response)
        {
            return new WebResponseImpl(response);
        }
    }
}
