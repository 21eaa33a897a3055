/*
 * Stand-ins for the protection tool's runtime hooks that the schema classes call by the names
 * below: the start-up calls do nothing here, and the hidden-string lookups decode nothing but
 * return the id's decimal text, so distinct ids stay distinct.
 */
namespace Zenvidex.Fenvolin.QB
{
	internal static class QbTable { internal static void OnCreate() { } }

	internal static class RuntimeProtection { internal static void Initialize() { } }

	internal static class ProtectionRuntime { internal static void Initialize() { } }

	internal static class RuntimeSupport
	{
		internal static class Initializer { internal static void Run() { } }
	}
}

namespace Zenvidex.Fenvolin.Data
{
	internal static class Helper { internal static void EnsureDefine() { } }
}

namespace Zenvidex.Fenvolin.Objects
{
	internal static class EmbeddedSchema { internal static void ForceTableLoad() { } }
}

namespace Zenvidex.Fenvolin.Core
{
	internal static class AccessTracer { internal static void Trace() { } }
}

namespace Protection
{
	internal static class Bootstrap { internal static void Initialize() { } }

	internal static class StringResources { internal static string Get(int id) => id.ToString(); }
}

namespace Obfuscation
{
	internal static class Runtime { internal static void Initialize() { } }

	internal static class Strings { internal static string Get(int id) => id.ToString(); }
}
