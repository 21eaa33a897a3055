/*
 * Creates an instance of a given type, drives it by member name at run time through
 * Type.InvokeMember, and releases it on Dispose. The instance lives in _obj, and a null in that
 * field is the only disposed marker, which every member except Instance checks before use.
 */
namespace Zenvidex.Fenvolin.Data {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ComVisible(false)]
    public class LBCom : IDisposable {
        readonly Type _type;
        Object _obj;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LBCom(Type objectType) {
            if (objectType == null) { throw new ArgumentNullException("objectType"); }

            _type = objectType;
            _obj = Zenvidex.Fenvolin.Tools.FastActivator.CreateInstance(objectType);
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

                // InvokeMember with SetProperty expects the new value as the single element of the
                // argument array, while the getter passes null to mean no arguments.
                _type.InvokeMember(propertyName, BindingFlags.SetProperty, null, _obj, new Object[] {value});
            }
        }

        public Object Instance {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _obj; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ThrowIfDisposed() {
            if (_obj == null) { throw new ObjectDisposedException(GetType().Name); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            if (_obj != null) {
                if (_type.IsCOMObject) {
                    // ReleaseComObject returns the count the runtime callable wrapper still holds,
                    // so looping until it reaches zero drops every count rather than just one.
                    while (Marshal.ReleaseComObject(_obj) > 0) { }
                }
                else if (_obj is IDisposable) { ((IDisposable) _obj).Dispose(); }

                // Clearing the field makes a second Dispose a no-op and makes later Invoke or
                // indexer calls throw ObjectDisposedException; Instance then returns null.
                _obj = null;
            }
        }
    }
}
