/*
 * Stand-ins for this assembly's hidden-string and metadata-handle helpers. The hidden strings are
 * not decoded: jaF3pdf1Vb returns the id's decimal text, so distinct ids stay distinct. GetTypeHandle
 * resolves a TypeDef metadata token of this assembly's module to its type's handle.
 */
namespace j5wkyNJoEQPLa8Rspw
{
	internal static class StringLookup
	{
		public static string jaF3pdf1Vb(int id) => id.ToString();
	}
}

namespace Runtime.Metadata
{
	internal static class MetadataHandles
	{
		public static System.RuntimeTypeHandle GetTypeHandle(int token) => typeof(MetadataHandles).Module.ResolveType(token).TypeHandle;
	}
}
