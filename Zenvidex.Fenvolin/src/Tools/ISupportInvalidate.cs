/*
 * An item that drops what it has cached when its list is invalidated.
 */
namespace Zenvidex.Fenvolin.Tools
{
	public interface ISupportInvalidate
	{
		void Invalidate();
	}
}
