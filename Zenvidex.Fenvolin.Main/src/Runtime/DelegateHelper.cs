/*
 * Fills a type's static delegate fields at run time, resolving the type and target methods from
 * metadata tokens in this assembly's manifest module.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main.Runtime {
    /// <summary>
    /// 委托助手
    /// </summary>
    internal class DelegateHelper {
        /// <summary>
        /// 程序集主模块
        /// </summary>
        internal static Module ManifestModule;

        static DelegateHelper() {
            ManifestModule = typeof(DelegateHelper).Assembly.ManifestModule;
        }

        /// <summary>
        /// 为委托类型的各字段绑定对应方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typemdt) {
            // Adds a fixed offset to the argument and resolves the result as a type, which both
            // owns the fields and serves as the delegate type.
            Type declType = ManifestModule.ResolveType(33554432 + typemdt);
            FieldInfo[] fs = declType.GetFields();
            foreach (FieldInfo f in fs) {
                // Only public fields are read; each field's token plus a fixed offset must resolve
                // to a method, or the cast throws.
                MethodInfo method = (MethodInfo)ManifestModule.ResolveMethod(f.MetadataToken + 100663296);
                // A null target works only because the fields are static.
                f.SetValue(null, Delegate.CreateDelegate(declType, method));
            }
        }

        /// <summary>
        /// 对象回调
        /// </summary>
        /// <param name="o">Value</param>
        internal delegate void ObjectCallback(object o);
    }
}
