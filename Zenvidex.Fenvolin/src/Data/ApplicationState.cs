/*
 * Application lifecycle states, with transitional Opening and Closing and a separate Broken state.
 */
namespace Zenvidex.Fenvolin.Data
{
	public enum ApplicationState
	{
		Closed,
		Open,
		Opening,
		Closing,
		Broken
	}
}
