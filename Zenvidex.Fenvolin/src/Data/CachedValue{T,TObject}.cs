/*
 * Time-limited cache like CachedValue<T>, except that the delegate receives a source object
 * captured at construction. A lock created in the constructor serializes reads. Struct copies
 * share the lock but keep separate timestamps and values.
 */
namespace Zenvidex.Fenvolin.Data
{
	using global::System;
	using global::System.Runtime.CompilerServices;

	public struct CachedValue<T, TObject>
	{
		private readonly TObject _source;
		private readonly Func<TObject, T> _valueFunc;
		private readonly TimeSpan _timeout;
		private readonly Object _lockObject;
		private DateTime _lastUpdate;
		private T _lastValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CachedValue(TObject source, Func<TObject, T> valueFunc, Int32 timeoutMs)
		{
			if (timeoutMs <= 0)
			{
				throw new ArgumentException($"Значение таймаута {timeoutMs} должно быть больше 0.", nameof(timeoutMs));
			}

			// The source is stored once. For a reference type, each recompute sees its current
			// state. For a value type, it sees the copy taken here.
			this._source = source;
			this._valueFunc = valueFunc;
			this._timeout = TimeSpan.FromMilliseconds(timeoutMs);
			this._lockObject = new Object();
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

					// Example: with a 1000 ms timeout and the last update at t=0, a read at t=999
					// returns the cached value, and a read at t=1000 calls the delegate with
					// _source.
					if (now - _lastUpdate < _timeout)
					{
						return _lastValue;
					}

					// The timestamp is updated before the delegate runs. A throwing delegate
					// therefore leaves the old value in place until the timeout passes again.
					_lastUpdate = now;
					_lastValue = _valueFunc(_source);

					return _lastValue;
				}
			}
		}
	}
}
