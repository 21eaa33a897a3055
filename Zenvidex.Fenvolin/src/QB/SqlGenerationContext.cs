/*
 * Makes a database location available to SQL generation for the length of a using block. Create
 * takes a process-wide lock and stores the location; Dispose clears it and releases the lock. Only
 * one context exists at a time, and other threads calling Create wait until it is disposed.
 */
using System;
using Zenvidex.Fenvolin.QB;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
    public sealed class SqlGenerationContext : IDisposable
    {
        static readonly object _lockObject = new object();
        static readonly object _readLockObject = new object();
        static SqlGenerationContext _contextInstance;
        readonly string _databaseLocation;

        #region Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        SqlGenerationContext(string databaseLocation)
        {
            _databaseLocation = databaseLocation;
        }
        #endregion

        public string DatabaseLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _databaseLocation;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            lock (_readLockObject)
            {
                _contextInstance = null;
                // Monitor.Exit must run on the thread that called Create; otherwise it throws
                // SynchronizationLockException.
                Monitor.Exit(_lockObject);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDisposable Create(string databaseLocation)
        {
            Monitor.Enter(_lockObject);
            lock (_readLockObject)
            {
                _contextInstance = new SqlGenerationContext(databaseLocation);
                return _contextInstance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDatabaseLocation()
        {
            lock (_readLockObject)
            {
                // IsEntered checks the calling thread, so only the thread that created the context
                // sees its location; any other thread gets null.
                if (!Monitor.IsEntered(_lockObject) || _contextInstance == null)
                {
                    return null;
                }
                return _contextInstance.DatabaseLocation;
            }
        }
    }
}
