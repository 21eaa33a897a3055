/*
 * Describes a plug-in form's runtime type and each of its base types, most-derived first. Each
 * level lists only the interfaces it adds beyond its base type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Spy.Explorer
{
    static class FormReflection
    {
        /// <summary>
        /// 获取某窗体处于继承结构中的类型信息
        /// </summary>
        /// <param name="pluginForm">窗体实例</param>
        /// <returns>继承层次上从上而下的信息列表</returns>
        public static IEnumerable<FormTypeInfo> GetHierarchicalTypeInfo(IPlugInForm pluginForm)
        {
            List<FormTypeInfo> ret = new List<FormTypeInfo>();
            var type = pluginForm.GetType();
            while (type != null)
            {
                // System.Object has no base, so its entry compares against an empty array.
                var baseInterfaces = type.BaseType != null ? type.BaseType.GetInterfaces() : new Type[0];
                // Example: for class A : B, IFoo, where B derives from Form, A's Interfaces is
                // "IFoo", since B's interfaces are subtracted.
                var info = new FormTypeInfo()
                {
                    Namespace = type.Namespace,
                    TypeName = type.Name,
                    Interfaces = string.Join(", ",
                        type.GetInterfaces()
                            .Except(baseInterfaces)
                            .Select(t => t.Name))
                };
                // The last entry added is always System.Object, whose Interfaces string is empty.
                ret.Add(info);
                type = type.BaseType;
            }
            return ret;
        }
    }

    /// <summary>
    /// 窗体类型信息，用于显示窗体所在的命名空间、类型名称和继承接口
    /// </summary>
    public sealed class FormTypeInfo
    {
        /// <summary>
        /// 窗体所属的命名空间
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// 窗体的类型名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 窗体继承的接口名称
        /// </summary>
        public string Interfaces { get; set; }
    }
}
