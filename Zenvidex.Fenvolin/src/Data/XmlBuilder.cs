/*
 * Fluent helpers that walk an XmlDocument path by element name and set element text. They reuse
 * elements that exist and create those that are missing. SetRootNode and SetChildNode move one
 * level down. SetChildNodeValue stays on the current element, so several values can be written
 * side by side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Zenvidex.Fenvolin.Data
{
    internal sealed class XmlNodeBuilder : IXmlNodeBuilder
    {
        private readonly XmlNode _xmlNode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlNodeBuilder(XmlNode xmlNode)
        {
            _xmlNode = xmlNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IXmlNodeBuilder SetChildNode(string childNodeName)
        {
            // Reuses the first child element with this name, and creates and appends one only when
            // none exists.
            var nextXmlDoc = _xmlNode[childNodeName] ?? _xmlNode.AppendChild(_xmlNode.OwnerDocument.CreateElement(childNodeName));
            return new XmlNodeBuilder(nextXmlDoc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IXmlNodeBuilder SetChildNodeValue(string childNodeName, object childNodeValue)
        {
            var xmlElement = _xmlNode[childNodeName] ?? _xmlNode.AppendChild(_xmlNode.OwnerDocument.CreateElement(childNodeName));
            // Convert.ToString gives an empty string for null, so a null ProxyAddress becomes an
            // empty element. Other values become their text, such as an enum's name.
            xmlElement.InnerText = Convert.ToString(childNodeValue);
            return this;
        }
    }

    public sealed class XmlBuilder : IXmlDocumentBuilder
    {
        private readonly XmlDocument _xmlDoc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private XmlBuilder(XmlDocument xmlDoc)
        {
            _xmlDoc = xmlDoc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IXmlNodeBuilder SetRootNode(string name)
        {
            var nextXmlDoc = _xmlDoc[name] ?? _xmlDoc.AppendChild(_xmlDoc.CreateElement(name));
            return new XmlNodeBuilder(nextXmlDoc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IXmlDocumentBuilder Create(XmlDocument xmlDoc)
        {
            return new XmlBuilder(xmlDoc);
        }
    }
}
