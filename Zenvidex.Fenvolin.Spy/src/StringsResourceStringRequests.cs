/*
 * Names of the LangSupportEventArgs properties that ResourceStringRequests shows as columns and
 * ResourceStringRequestsEditForm binds: the returned text, the resource key, the default text and
 * the recorded call stack.
 */
namespace Zenvidex.Fenvolin.Spy;

internal static class StringsResourceStringRequests
{
	public const string String = "ReturnedValue";
	public const string ResourceID = "Id";
	public const string AssemblyQualifiedName = "DefaultValue";
	public const string FailureReport = "CallStack";
}
