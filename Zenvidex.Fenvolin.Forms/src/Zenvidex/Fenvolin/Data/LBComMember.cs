/*
 * Wraps an object the caller already holds and reaches its methods and properties by name through
 * Type.InvokeMember on its runtime type. Dispose releases or disposes that same object, so the
 * caller's own reference to it should not be used afterwards.
 */
namespace Zenvidex.Fenvolin.Data {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class LBComMember : IDisposable {
        readonly Type _type;
        Object _obj;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LBComMember(Object obj) {
            if (obj == null) { throw new ArgumentNullException("obj"); }

            // The type is read once here, so every later lookup uses the object's runtime type.
            _type = obj.GetType();
            _obj = obj;
        }

        /// <summary>
        /// 调用方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object Invoke(String methodName, params Object[] args) {
            ThrowIfDisposed();

            return _type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, _obj, args);
        }

        /// <summary>
        /// 属性
        /// </summary>
        public Object this[String propertyName] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                ThrowIfDisposed();

                return _type.InvokeMember(propertyName, BindingFlags.GetProperty, null, _obj, null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                ThrowIfDisposed();

                _type.InvokeMember(propertyName, BindingFlags.SetProperty, null, _obj, new Object[] {value});
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public Object this[String propertyName, params Object[] args] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                ThrowIfDisposed();

                // The extra arguments are passed as index values of a parameterized property; for
                // example, this["Item", 2] reads Item with index 2.
                return _type.InvokeMember(propertyName, BindingFlags.GetProperty, null, _obj, args);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                ThrowIfDisposed();

                Object[] setArgs = new Object[(args == null ? 0 : args.Length) + 1];
                if (args != null) { args.CopyTo(setArgs, 0); }
                setArgs[setArgs.Length - 1] = value;
                _type.InvokeMember(propertyName, BindingFlags.SetProperty, null, _obj, setArgs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ThrowIfDisposed() {
            // A null _obj means the wrapper is disposed; the constructor rejects null, so the
            // field only becomes null in Dispose.
            if (_obj == null) { throw new ObjectDisposedException(GetType().Name); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            if (_obj != null) {
                if (_type.IsCOMObject) {
                    // Loops until the wrapper count reaches zero, so the COM object is freed by a
                    // single Dispose call.
                    while (Marshal.ReleaseComObject(_obj) > 0) { }
                }
                else if (_obj is IDisposable) { ((IDisposable) _obj).Dispose(); }

                _obj = null;
            }
        }

        public Object Obj {
            // Returns null once the wrapper is disposed, without throwing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _obj; }
        }
    }
}
