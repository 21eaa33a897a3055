/*
 * Provides three small helpers for threading and runtime checks. Volatile<T> guards one value with
 * a private lock, so reads, writes and callback-based transforms never interleave. WindowsVersion
 * compares the OS version reported by Environment.OSVersion against fixed major and minor numbers.
 * TimeWeakReference<T> wraps a WeakReference and drops its target once a lifetime in milliseconds
 * has passed, counted from construction or from the last assignment.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Tools {
    public sealed class Volatile<T> {
        private T _value;
        /// <summary>
        /// Every read, write and callback takes this same lock, so callers always see one
        /// consistent value.
        /// </summary>
        private readonly object _lock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Volatile(T initialValue) {
            _lock = new object();
            _value = initialValue;
        }

        public T Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                lock (_lock) {
                    return _value;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                lock (_lock) {
                    _value = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(Func<T, T> updateFunc) {
            if (updateFunc == null) {
                throw new ArgumentNullException(nameof(updateFunc));
            }

            // The read and the write happen within one lock acquisition, so a concurrent setter
            // cannot slip in between. Doing Value get and then Value set would lose updates.
            lock (_lock) {
                _value = updateFunc(_value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TResult Access<TResult>(Func<T, TResult> func) {
            if (func == null) {
                throw new ArgumentNullException(nameof(func));
            }

            // func runs while the lock is held, so other threads wait until it returns. Anything
            // it hands back is used outside the lock.
            lock (_lock) {
                return func(_value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            T current = Value;
            // Non-nullable value types call ToString directly. Reference types and Nullable<T>
            // give an empty string when null, so a Volatile<string> holding null prints "".
            return typeof(T).IsValueType && Nullable.GetUnderlyingType(typeof(T)) == null
                ? current.ToString()
                : current?.ToString() ?? string.Empty;
        }
    }

    public static class WindowsVersion {
        public static bool IsWindows8() {
            return IsVersionOf(6, 2);
        }

        public static bool IsWindows81() {
            return IsVersionOf(6, 3);
        }

        public static bool IsWindows10() {
            return IsVersionOf(10, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsVersionOf(int major, int minor) {
            Version systemVersion = Environment.OSVersion.Version;
            // Both parts must match exactly, so version 6.3 does not count as 6.2.
            return systemVersion.Major == major && systemVersion.Minor == minor;
        }

        public static bool IsWindowsVista() {
            return IsVersionOf(6, 0);
        }

        public static bool IsWindows7() {
            return IsVersionOf(6, 1);
        }

        public static bool IsWindows8OrLater() {
            return IsVersionLaterOf(6, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsVersionLaterOf(int major, int minor) {
            // new Version(6, 2) leaves the build unset, which sorts below any build. So 6.2.9200
            // and 10.0 pass, while 6.1 fails.
            return Environment.OSVersion.Version >= new Version(major, minor);
        }
    }

    [ComVisible(false)]
    public class TimeWeakReference<T> {
        private readonly WeakReference _weakReference;
        private readonly int _lifetime;
        /// <summary>
        /// Local time after which Target reads as null.
        /// </summary>
        private DateTime _expiration;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeWeakReference(T target)
            : this(target, 3000) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeWeakReference(T target, int lifeTime) {
            _weakReference = new WeakReference(target);
            _lifetime = lifeTime;
            UpdateExpirationTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateExpirationTime() {
            // With the default 3000 ms, a reference made at 12:00:00 expires at 12:00:03.
            _expiration = DateTime.Now.AddMilliseconds(_lifetime);
        }

        public T Target {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Reading never extends the lifetime; only the setter does. Once expired, the
                // target stays cleared until it is reassigned.
                if (_expiration < DateTime.Now) {
                    _weakReference.Target = null;
                }
                return (T)_weakReference.Target;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _weakReference.Target = value;
                UpdateExpirationTime();
            }
        }

        public int Lifetime => _lifetime;
    }
}
