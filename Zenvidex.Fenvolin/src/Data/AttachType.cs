/*
 * Internal choice between a user query and a user form.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal enum AttachType
	{
		UserQuery,
		UserForm
	}
}
