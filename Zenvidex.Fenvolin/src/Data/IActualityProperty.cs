/*
 * Property that also exposes its value typed as an Actuality state.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IActualityProperty : IProperty
	{
		Actuality AsActuality
		{
			get;
		}
	}
}
