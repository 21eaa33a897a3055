/*
 * Directions of a dependency, in two mirrored pairs: UsedIn with Using, and Contains with
 * ContainedIn.
 */
namespace Zenvidex.Fenvolin.Data
{
	public enum DependenceTypes
	{
		UsedIn,
		Contains,
		Using,
		ContainedIn
	}
}
