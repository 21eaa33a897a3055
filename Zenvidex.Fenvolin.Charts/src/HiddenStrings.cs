/*
 * Stand-ins for this assembly's hidden-string and metadata-handle helpers. The hidden strings are
 * not decoded: jaF3pdf1Vb returns the id's decimal text, so distinct ids stay distinct. GetTypeHandle
 * takes a type token of the shipped build, which numbers its types differently: it resolves nothing.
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
		public static System.RuntimeTypeHandle GetTypeHandle(int token) => default;
	}
}
