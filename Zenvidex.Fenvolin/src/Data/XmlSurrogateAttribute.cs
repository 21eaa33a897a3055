/*
 * Marks a class with a surrogate type that handles its XML form. The constructor looks up the
 * non-public static FromXml method taking one XmlInfo, which XmlInfo calls to read the surrogate.
 * If none matches, it throws InvalidOperationException with a translated message naming the type.
 * The method found is only checked and is not stored.
 */
using System;
using System.Reflection;
using System.Xml;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
	[AttributeUsage(AttributeTargets.Class)]
    public sealed class XmlSurrogateAttribute : Attribute
    {
        public readonly System.Type Type;
        public readonly MethodInfo SaveMethod;
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public XmlSurrogateAttribute(System.Type type)
        {
            Type = type;
            MethodInfo methodInfo = type.GetMethod("FromXml", BindingFlags.NonPublic | BindingFlags.ExactBinding | BindingFlags.DeclaredOnly | BindingFlags.Static, System.Type.DefaultBinder, new System.Type[]{typeof(XmlInfo)}, new ParameterModifier[]{});
            if (methodInfo == null)
                throw new InvalidOperationException(string.Format((string)(Translate)"Error_MissingReadMethod", type.FullName));
            // SaveMethod holds the Write match taking (XmlInfo, object), or null when there is
            // none, because no check follows this lookup.
            methodInfo = type.GetMethod("Write", BindingFlags.NonPublic | BindingFlags.ExactBinding | BindingFlags.DeclaredOnly | BindingFlags.Static, System.Type.DefaultBinder, new System.Type[]{typeof(XmlInfo), typeof(object)}, new ParameterModifier[]{});
            SaveMethod = methodInfo;
        }
    }
}
