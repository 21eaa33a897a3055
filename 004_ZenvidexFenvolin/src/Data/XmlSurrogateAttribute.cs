/*
 * Marks a class with a surrogate type that handles its XML form. The constructor looks up a
 * non-public static Read method on that type that takes one XmlReader. If none matches, it throws
 * InvalidOperationException with a translated message naming the type. The Read method found is
 * only checked and is not stored.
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
            MethodInfo methodInfo = type.GetMethod("Read", BindingFlags.NonPublic | BindingFlags.ExactBinding | BindingFlags.DeclaredOnly | BindingFlags.Static, System.Type.DefaultBinder, new System.Type[]{typeof(XmlReader)}, new ParameterModifier[]{});
            if (methodInfo == null)
                throw new InvalidOperationException(string.Format((string)(Translate)"Error_MissingReadMethod", type.FullName));
            // SaveMethod holds the Write match taking (XmlReader, object), or null when there is
            // none, because no check follows this lookup.
            methodInfo = type.GetMethod("Write", BindingFlags.NonPublic | BindingFlags.ExactBinding | BindingFlags.DeclaredOnly | BindingFlags.Static, System.Type.DefaultBinder, new System.Type[]{typeof(XmlReader), typeof(object)}, new ParameterModifier[]{});
            SaveMethod = methodInfo;
        }
    }
}
