/*
 * Declares an empty LangId class with no members of its own.
 */
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Reporter
{
	class LangId
	{
	}
}
