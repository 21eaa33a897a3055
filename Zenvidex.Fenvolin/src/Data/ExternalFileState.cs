/*
 * External file state: OK (0), Processing, or NotFound.
 */
namespace Zenvidex.Fenvolin.Data
{
	public enum ExternalFileState
	{
		OK,
		Processing,
		NotFound
	}
}
