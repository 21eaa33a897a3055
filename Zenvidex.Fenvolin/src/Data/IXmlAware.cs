/*
 * Objects that write themselves into an XmlInfo through ToXml.
 */
namespace Zenvidex.Fenvolin.Data {
	public interface IXmlAware {
		void	ToXml (XmlInfo info);
	}
}
