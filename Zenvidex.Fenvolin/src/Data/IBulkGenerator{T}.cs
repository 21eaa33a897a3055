/*
 * Typed, disposable bulk generator over object builders, with read-only items and adjustable
 * logging.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Data
{
	public interface IBulkGenerator<out T> : IBulkGenerator, IDisposable where T : IObjectBuilder
	{
		IReadOnlyCollection<T> Items
		{
			get;
		}

		LoggingLevel LoggingLevel
		{
			get;
			set;
		}
	}
}
