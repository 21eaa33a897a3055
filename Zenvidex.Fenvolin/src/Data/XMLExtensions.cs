/*
 * Fluent XML building: set a root node, then chain child nodes and named values.
 */
namespace Zenvidex.Fenvolin.Data {
	public interface IXmlDocumentBuilder {
		IXmlNodeBuilder	SetRootNode (string name);
	}

	public interface IXmlNodeBuilder {
		IXmlNodeBuilder	SetChildNode (string childNodeName);
		IXmlNodeBuilder SetChildNodeValue (string childNodeName, object childNodeValue);
	}
}
