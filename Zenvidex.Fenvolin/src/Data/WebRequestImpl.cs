/*
 * Wraps a WebRequest behind IWebRequest and, when getting the response fails with a WebException,
 * offers proxy settings through a dialog and retries once with a rebuilt request. Create builds
 * the underlying request through CreateWebRequest, which sets the method, the timeout and the
 * proxy. On retry, GetResponse replaces the held request, so later calls use the new settings.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Net;

namespace Zenvidex.Fenvolin.Data {

  internal sealed class WebRequestImpl: IWebRequest {
    private WebRequest _request;
    [MethodImpl(MethodImplOptions.NoInlining)]
    private WebRequestImpl(WebRequest request) {
      _request = request;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose() {
      IDisposable request = _request as IDisposable;
      request?.Dispose();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IWebResponse GetResponse() {
      WebResponse response;
      try {
        response = _request.GetResponse();
      }
      catch (WebException webException) {
        // When the dialog path declines, the original exception is rethrown with its stack intact.
        if(!Web.ProxySettingsProvider.OpenDialog(webException))
                        throw;
        ProxySettings settings = Web.ProxySettingsProvider.GetSettings();
        // The rebuilt request keeps only the URI and method of the failed one, and a second
        // failure is not caught here.
        _request = CreateWebRequest(_request.RequestUri.ToString(),_request.Method,settings);
        response = _request.GetResponse();
      }
      catch(Exception) {
        throw;
      }
      return WebResponseImpl.Create(response);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ConfigureProxy(WebRequest request, ProxySettings proxySettings) {
      request.Proxy = proxySettings.GetProxy();
      // Example: Mode None clears both flags; otherwise UseAuthentication true sets only
      // PreAuthenticate, and false sets only UseDefaultCredentials.
      request.PreAuthenticate = proxySettings.Mode != ProxyMode.NoProxy && proxySettings.UseAuthentication;
      request.UseDefaultCredentials = proxySettings.Mode != ProxyMode.NoProxy && !proxySettings.UseAuthentication;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WebRequest CreateWebRequest(string url, string method, ProxySettings proxySettings) {
      WebRequest request = WebRequest.Create(url);
      request.Method = method;
      // TimeoutSec is in seconds, so 30 becomes 30000 milliseconds.
      request.Timeout = Web.TimeoutSec * 1000;
      ConfigureProxy(request, proxySettings);
      return request;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static IWebRequest Create(string url, string method, ProxySettings proxySettings) => new WebRequestImpl(CreateWebRequest(url,method,proxySettings));
  }
}
