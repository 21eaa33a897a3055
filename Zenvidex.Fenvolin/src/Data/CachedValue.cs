/*
 * Caches the result of a delegate and calls the delegate again only once the stored value is older
 * than the timeout. Reads are serialized by a lock object created in the constructor. Because this
 * is a struct, copies share that lock but keep their own timestamp and value.
 */
namespace Zenvidex.Fenvolin.Data
{
	using global::System;
	using global::System.Runtime.CompilerServices;

	public struct CachedValue<T>
	{
		private readonly Func<T> _valueFunc;
		private readonly TimeSpan _timeout;
		private readonly Object _lockObject;
		private DateTime _lastUpdate;
		private T _lastValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CachedValue(Func<T> valueFunc, Int32 timeoutMs)
		{
			if (timeoutMs <= 0)
			{
				throw new ArgumentException($"Значение таймаута {timeoutMs} должно быть больше 0.", nameof(timeoutMs));
			}

			this._valueFunc = valueFunc;
			this._timeout = TimeSpan.FromMilliseconds(timeoutMs);
			this._lockObject = new Object();
			// MinValue makes the first read always call the delegate, since now minus MinValue
			// exceeds any positive timeout.
			this._lastUpdate = DateTime.MinValue;
			this._lastValue = default;
		}

		public T Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				lock (_lockObject)
				{
					DateTime now = DateTime.Now;

					// Example: with a 500 ms timeout and the last update at t=0, a read at t=400
					// returns the cached value, and a read at t=500 recomputes it.
					if (now - _lastUpdate < _timeout)
					{
						return _lastValue;
					}

					// The timestamp is stored before the delegate runs. If the delegate throws,
					// reads within the timeout return the previous value.
					_lastUpdate = now;
					_lastValue = _valueFunc();

					return _lastValue;
				}
			}
		}
	}
}
