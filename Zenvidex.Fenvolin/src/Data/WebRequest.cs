/*
 * Disposable web request and response pair, where the response yields a Stream.
 */
namespace Zenvidex.Fenvolin.Data {
	using System;
	using System.IO;

	public interface IWebRequest : IDisposable {
		IWebResponse	GetResponse ();
	}

	public interface IWebResponse : IDisposable {
		Stream	GetResponseStream ();
	}
}
