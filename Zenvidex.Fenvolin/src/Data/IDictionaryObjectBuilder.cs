/*
 * Object builder that also exposes a folder id.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IDictionaryObjectBuilder : IObjectBuilder
	{
		long FolderId
		{
			get;
		}
	}
}
