/*
 * Contract of ParameterItem. Callers reach its members through the class, so the contract names none.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IParameterItem
	{
	}
}
