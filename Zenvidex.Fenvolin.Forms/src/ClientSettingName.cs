/*
 * An empty sealed class that declares no members, state or behavior.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class ClientSettingName
	{
	}
}
