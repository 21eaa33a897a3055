/*
 * COM-visible component contract with a single CancelInheritance operation.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IComponent
	{
		void CancelInheritance();
	}
}
