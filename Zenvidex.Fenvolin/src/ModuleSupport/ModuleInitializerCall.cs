/*
 * The module start call placed at the head of several constructors, under the name the code calls
 * it by; it runs the module's initializer.
 */
namespace GQDo1JHu0SZaSVZYoH
{
	internal static class y9QxMPcmpsyFBxX5WF
	{
		internal static void JaGEDG2zjJyIe() => ModuleSupport.ModuleInitializer.Initialize();
	}
}
