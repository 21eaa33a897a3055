/*
 * An item that names its own key in an ObjectList: HashCode is the text the list files it under.
 */
namespace Zenvidex.Fenvolin.Tools
{
	public interface IObjectListItem
	{
		string HashCode
		{
			get;
		}
	}
}
