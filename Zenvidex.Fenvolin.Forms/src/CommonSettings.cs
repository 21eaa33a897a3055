/*
 * Keeps per-user settings for plug-in forms in one XML document, which is loaded once from a file
 * specific to the UI culture and written back by Save. GetSettings hands out top-level elements as
 * PlugInFormsSettingsNode wrappers and holds them by weak reference, so callers share one wrapper
 * for as long as any of them keeps it. Each wrapper stores values as child elements named "Value_"
 * plus the encoded id, holding prefixed text or a Base64 binary-serialized object, and treats its
 * other child elements as nested setting nodes. Every wrapper edits the shared XmlDocument
 * directly, so Save persists changes made through any of them, while ResetToDefaults reloads the
 * template and empties the caches.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System.Reflection;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization.Formatters.Soap;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Tools;

    internal sealed class CommonSettings
    {
        private readonly string _cfgFileName;
        private readonly XmlDocument _doc;
        private readonly Dictionary<string, WeakReference> _nodes;

        internal CommonSettings()
        {
            // The file name ends in the current UI culture name, so each UI culture keeps its own
            // file, e.g. "CommonUserSettings_de-DE" in the user's application data folder.
            _cfgFileName = Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "CommonUserSettings_" + System.Globalization.CultureInfo.CurrentUICulture.Name);
            // The template builder is handed over as a delegate rather than a string, so it only
            // runs if the loader calls it.
            _doc = GetSettingsFileLoader().LoadSettings(_cfgFileName, GetEmptyConfigFileContent);
            // Maps a top-level node id to a weakly held wrapper; an entry whose wrapper has been
            // collected is dropped on the next lookup of that id.
            _nodes = new Dictionary<string, WeakReference>();
        }

        internal void Save()
        {
            // Version and culture are refreshed just before writing, so the saved file records the
            // assembly version and UI culture of the run that saved it.
            UpdateVersion(_doc);
            UpdateCulture(_doc);
            GetSettingsFileLoader().SaveSettings(_doc, _cfgFileName);
        }

        /// <summary>
        /// A new loader is built on each call from the shared file system and logger instances; no
        /// loader is kept between load and save.
        /// </summary>
        private static SettingsFileLoader GetSettingsFileLoader()
        {
            IFileSystem iFileSystem = FileSystem.Instance;
            ILogger iLogger = FileLogger.Instance;
            var serializer = new SettingsSerializer(iFileSystem);
            return new SettingsFileLoader(iLogger, iFileSystem, serializer);
        }

        private static string VersionString()
        {
            return AssemblyName.GetAssemblyName(Assembly.GetExecutingAssembly().Location).Version.ToString();
        }

        private static string GetEmptyConfigFileContent()
        {
            // Builds the default document text used by the constructor's loader and by
            // ResetToDefaults; the version goes in as bare text inside UserSettings and the
            // culture name inside Node/Value.
            return new StringBuilder()
                .AppendLine("<?xml version=\"1.0\" encoding=\"utf-16\"?>")
                .AppendLine("<UserSettings xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">")
                .AppendLine(VersionString())
                .AppendLine("<Node>")
                .AppendLine("<Value name=\"Culture\">")
                .AppendLine(GetCultureString())
                .AppendLine("</Value>")
                .AppendLine("</Node></UserSettings>")
                .ToString();
        }

        private static string GetCultureString()
        {
            return System.Globalization.CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>
        /// Lookup goes cache, then document, then a new element, so repeated calls for one id
        /// return the same wrapper while it is alive.
        /// </summary>
        internal IExtensibleSettingsNode GetSettings(string nodeId)
        {
            WeakReference weakNode;
            if (_nodes.TryGetValue(nodeId, out weakNode))
            {
                if (weakNode.IsAlive)
                {
                    // A live entry is returned as is, so every caller holding a node for this id
                    // shares its value cache.
                    return (PlugInFormsSettingsNode)weakNode.Target;
                }

                // The collected entry is removed so that AddToCache below can Add the same key
                // without a duplicate-key exception.
                _nodes.Remove(nodeId);
            }

            // nodeId is used as an XPath expression relative to the root element, so a plain name
            // selects the first child element with that name.
            var node = _doc.DocumentElement.SelectSingleNode(nodeId);
            if (node != null)
            {
                var temp = new PlugInFormsSettingsNode(node, _doc, true, this);
                AddToCache(nodeId, temp);
                return temp;
            }

            // An id without an element gets a new empty one, so GetSettings does not return null.
            return GetNewSettings(nodeId);
        }

        private void AddToCache(string nodeId, PlugInFormsSettingsNode node)
        {
            // Dictionary.Add throws on a duplicate key; both callers reach it only when the id is
            // absent or its dead entry was just removed.
            _nodes.Add(nodeId, new WeakReference(node));
        }

        private PlugInFormsSettingsNode GetNewSettings(string nodeId)
        {
            // The new element is appended to the root, so it becomes part of the document that
            // Save writes.
            var node = _doc.CreateNode(XmlNodeType.Element, nodeId, string.Empty);
            var result = new PlugInFormsSettingsNode(node, _doc, true, this);
            AddToCache(nodeId, result);
            _doc.DocumentElement.AppendChild(node);
            return result;
        }

        private static void UpdateCulture(XmlDocument doc)
        {
            // Looks only for a direct child element named Culture under the root; when there is
            // none, a new one is appended.
            var node = doc.DocumentElement.SelectSingleNode("Culture");
            if (node != null)
            {
                // InnerText, since an empty culture name (the invariant culture) left no text child.
                node.InnerText = GetCultureString();
            }
            else
            {
                node = doc.CreateNode(XmlNodeType.Element, "Culture", string.Empty);
                node.InnerXml = GetCultureString();
                doc.DocumentElement.AppendChild(node);
            }
        }

        private static void UpdateVersion(XmlDocument doc)
        {
            // Same lookup-or-append pattern as UpdateCulture, for a child element named
            // AssemblyVersion; when it is found, the text of its first child node is replaced.
            var node = doc.DocumentElement.SelectSingleNode("AssemblyVersion");
            if (node != null)
            {
                node.ChildNodes[0].Value = VersionString();
            }
            else
            {
                node = doc.CreateNode(XmlNodeType.Element, "AssemblyVersion", string.Empty);
                node.InnerXml = VersionString();
                doc.DocumentElement.AppendChild(node);
            }
        }

        internal void ResetToDefaults()
        {
            // LoadXml replaces the whole content of the shared document with the template.
            _doc.LoadXml(GetEmptyConfigFileContent());
            // Live wrappers have their value caches emptied so they stop returning values read
            // before the reset; clearing the map afterwards makes GetSettings build new wrappers
            // over the reloaded document.
            foreach (var weakRef in _nodes.Values.Where(x => x.IsAlive))
            {
                ((PlugInFormsSettingsNode)weakRef.Target).ResetCache();
            }
            _nodes.Clear();
        }

        /// <summary>
        /// Wraps one XML element as a settings node: values are "Value_" child elements, every
        /// other child element is a nested node, and each value read or written is cached by id.
        /// </summary>
        private sealed class PlugInFormsSettingsNode : IExtensibleSettingsNode
        {
            private readonly BinaryFormatter _binformatter;
            private readonly Dictionary<string, object> _cache;
            private readonly CommonSettings _cParent;
            private readonly XmlDocument _doc;
            private readonly SoapFormatter _formatter;
            /// <summary>
            /// Scratch buffer shared by binary writes and reads; each use truncates it with
            /// SetLength(0) first.
            /// </summary>
            private readonly MemoryStream _stream;

            /// <summary>
            /// Built lazily by ReadChildNodes from the non-value child elements, then kept in step
            /// by AddNode and RemoveNode.
            /// </summary>
            private Collection<PlugInFormsSettingsNode> _childNodes;
            /// <summary>
            /// Weakly held list of value names; it is set to null whenever a value element is
            /// written or removed, so the next ValueNames access rescans.
            /// </summary>
            private WeakReference _valueNamesRef;

            /// <summary>
            /// Used for nested nodes, which are never root nodes.
            /// </summary>
            private PlugInFormsSettingsNode(XmlNode parent, XmlDocument doc, CommonSettings cParent)
                : this(parent, doc, false, cParent)
            {
            }

            /// <summary>
            /// Each node gets its own formatters, buffer and value cache; only the document and the
            /// owning CommonSettings are shared.
            /// </summary>
            internal PlugInFormsSettingsNode(XmlNode parent, XmlDocument doc, bool rootNode, CommonSettings cParent)
            {
                _binformatter = new BinaryFormatter();
                _formatter = new SoapFormatter();
                _stream = new MemoryStream();
                _cParent = cParent;
                XmlNode = parent;
                _doc = doc;
                _cache = new Dictionary<string, object>();
            }

            internal IExtensibleFormSettings FormSettings { get; set; }

            private XmlNode XmlNode { get; }

            internal PlugInFormsSettingsNode PlugInFormsSettingsNodeParent { get; set; }

            // A value's element is named after its id, made a valid XML name.
            private static string ValueId(string id)
            {
                // For example, id "my id" becomes "Value_my_x0020_id", since EncodeLocalName
                // escapes the space as _x0020_.
                return "Value_" + XmlConvert.EncodeLocalName(id);
            }

            /// <summary>
            /// Finds the value element for an id by an ordinal, case-insensitive name comparison,
            /// creating and appending an empty one if none exists, so it always returns an element
            /// attached to this node.
            /// </summary>
            private XmlNode RefreshXmlNode(string id)
            {
                XmlNode result = null;
                var name = ValueId(id);

                for (var index = 0; index < XmlNode.ChildNodes.Count; index++)
                {
                    var node = XmlNode.ChildNodes[index];
                    if (string.Compare(node.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        result = node;
                        break;
                    }
                }

                if (result == null)
                {
                    result = _doc.CreateNode(XmlNodeType.Element, name, string.Empty);
                    XmlNode.AppendChild(result);
                }

                return result;
            }

            /// <summary>
            /// Returns null when the element is missing or its text is empty, which is how
            /// StoreValue records null; any other text is decoded by GetValueInternal.
            /// </summary>
            private object RestoreValueInternal(string id, SerializationBinder binder)
            {
                var valueElementName = ValueId(id);
                // Unlike RefreshXmlNode, this XPath lookup matches the element name exactly and
                // creates nothing.
                var xmlNode = XmlNode.SelectSingleNode(valueElementName);
                if (xmlNode != null)
                {
                    object value = null;
                    var xmlData = xmlNode.InnerText;

                    if (string.IsNullOrEmpty(xmlData))
                    {
                        return null;
                    }

                    GetValueInternal(binder, ref value, ref xmlData);
                    return value;
                }

                return null;
            }

            /// <summary>
            /// Decodes stored text by its prefix: "VI", "VS" and "VB" carry an int, a string and a
            /// bool as text, "S" a SOAP-serialized object and "B" Base64 binary-serialized bytes;
            /// any other prefix, or a failure to parse or deserialize, leaves value null.
            /// </summary>
            private void GetValueInternal(SerializationBinder binder, ref object value, ref string xmlData)
            {
                if (xmlData[0] == 'V')
                {
                    // Removing the 'V' leaves the type letter first, e.g. "VI640" becomes "I640",
                    // which is parsed below as 640.
                    xmlData = xmlData.Remove(0, 1);
                    if (xmlData[0] == 'I')
                    {
                        int tempInt;
                        if (int.TryParse(xmlData.Remove(0, 1), out tempInt))
                        {
                            value = tempInt;
                        }
                    }
                    else if (xmlData[0] == 'S')
                    {
                        value = xmlData.Remove(0, 1);
                    }
                    else if (xmlData[0] == 'B')
                    {
                        bool tempBool;
                        // bool.TryParse ignores case, so "VBTrue" as written by StoreValue reads
                        // back as true.
                        if (bool.TryParse(xmlData.Remove(0, 1), out tempBool))
                        {
                            value = tempBool;
                        }
                    }
                }
                else
                {
                    if (xmlData[0] == 'S')
                    {
                        xmlData = xmlData.Remove(0, 1);
                        // The SOAP text is written into a temporary stream so that the formatter
                        // can read it from position 0.
                        using (var stringStream = new MemoryStream())
                        {
                            var writer = new StreamWriter(stringStream);
                            writer.Write(xmlData);
                            writer.Flush();
                            stringStream.Position = 0;
                            try
                            {
                                // The binder, which may be null, is set on each call so that a
                                // caller can map stored type names to current types.
                                _formatter.Binder = binder;
                                value = _formatter.Deserialize(stringStream);
                            }
                            catch (SerializationException)
                            {
                                //// Type has changed and can't be deserialized. Value contains null.
                                value = null;
                            }
                        }
                    }
                    else if (xmlData[0] == 'B')
                    {
                        // Truncating first keeps bytes from an earlier, longer use of the shared
                        // buffer from trailing this data.
                        _stream.SetLength(0);
                        var stringOfBase64Encoded = xmlData.Remove(0, 1);
                        byte[] base64Encoded = null;
                        var failed = false;
                        try
                        {
                            base64Encoded = Convert.FromBase64String(stringOfBase64Encoded);
                        }
                        catch
                        {
                            // Text that is not valid Base64 yields null instead of an exception.
                            failed = true;
                        }

                        if (failed == false)
                        {
                            _stream.Write(base64Encoded, 0, base64Encoded.Length);
                            try
                            {
                                _binformatter.Binder = binder;
                                // The stream is rewound after writing, since otherwise Deserialize
                                // would start reading at its end.
                                _stream.Position = 0;
                                value = _binformatter.Deserialize(_stream);
                            }
                            catch (SerializationException)
                            {
                                //// Type has changed and can't be deserialized. Value contains null.
                                value = null;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Builds the list only once per node; child elements added later by any path other
            /// than AddNode do not appear in it.
            /// </summary>
            private void ReadChildNodes()
            {
                if (_childNodes == null)
                {
                    _childNodes = new Collection<PlugInFormsSettingsNode>();
                    for (var i = 0; i < XmlNode.ChildNodes.Count; i++)
                    {
                        var childNode = XmlNode.ChildNodes[i];
                        // Elements whose names start with "Value_" hold values and are skipped;
                        // the rest become child nodes linked back to this one.
                        if (!childNode.Name.StartsWith("Value_"))
                        {
                            var pins = new PlugInFormsSettingsNode(childNode, _doc, _cParent)
                            {
                                PlugInFormsSettingsNodeParent = this
                            };
                            _childNodes.Add(pins);
                        }
                    }
                }
            }

            internal void ResetCache()
            {
                _cache.Clear();
            }

            /// <summary>
            /// Returns the cached name list while it is alive and otherwise builds a new one over
            /// the current child elements.
            /// </summary>
            public IExtensibleSettingsValueNames ValueNames
            {
                get
                {
                    if (_valueNamesRef == null)
                    {
                        _valueNamesRef = new WeakReference(new ValueNamesInternal(this));
                    }

                    // A collected target is replaced by setting Target on the same WeakReference
                    // rather than by allocating a new reference.
                    if (!_valueNamesRef.IsAlive)
                    {
                        _valueNamesRef.Target = new ValueNamesInternal(this);
                    }

                    return _valueNamesRef.Target as IExtensibleSettingsValueNames;
                }
            }

            /// <summary>
            /// Compares the Version attribute of the id's value element with the given assembly's
            /// full name, ignoring case, and returns false when there is no attribute; only the
            /// object branch of StoreValue writes that attribute. RefreshXmlNode creates the
            /// element if it is absent, so the check can add an empty value element.
            /// </summary>
            public bool IsDifferentVersion(string id, Assembly executingAssembly)
            {
                var assemblyFullName = executingAssembly.FullName;
                var x = RefreshXmlNode(id);
                var y = x.Attributes.GetNamedItem("Version");
                if (y != null)
                {
                    var v = y.Value;
                    return string.Compare(assemblyFullName, v, StringComparison.OrdinalIgnoreCase) != 0;
                }

                return false;
            }

            /// <summary>
            /// Removes the element and drops both the cached value and the name list; an id without
            /// an element is ignored.
            /// </summary>
            public void RemoveValue(string id)
            {
                var valueElementName = ValueId(id);
                var xmlNode = XmlNode.SelectSingleNode(valueElementName);
                if (xmlNode != null)
                {
                    XmlNode.RemoveChild(xmlNode);
                    _valueNamesRef = null;
                    _cache.Remove(id);
                }
            }

            public bool StoreValue(string id, object value)
            {
                // When a main form exists and has turned off saving common settings, nothing is
                // written or cached and the method returns false.
                if (PlugInMgr.MainForm != null && !PlugInMgr.MainForm.SaveCommonSettings)
                {
                    return false;
                }

                object tempValue;
                if (_cache.TryGetValue(id, out tempValue))
                {
                    // Only a value or a string is taken as already written: an object held in the cache
                    // is the caller's, which may have changed it since.
                    if (tempValue != null && (value is ValueType || value is string) && tempValue.Equals(value))
                    {
                        return true;
                    }
                }

                // A write may add a value element, so the name list is discarded and rebuilt on
                // next use.
                _valueNamesRef = null;
                var x = RefreshXmlNode(id);
                if (value is int)
                {
                    // For example, 640 is written as "VI640" and true as "VBTrue";
                    // GetValueInternal strips the prefix and parses the rest.
                    x.InnerText = "VI" + value;
                }
                else if (value is string)
                {
                    x.InnerText = "VS" + value;
                }
                else if (value is bool)
                {
                    x.InnerText = "VB" + value;
                }
                else if (value == null)
                {
                    // Empty text, which RestoreValue reads back as null.
                    x.InnerText = string.Empty;
                }
                else
                {
                    // Other objects get a Version attribute holding their assembly's full name,
                    // which IsDifferentVersion reads, and are stored as "B" plus the Base64 of
                    // their BinaryFormatter bytes; a type that cannot be binary-serialized makes
                    // Serialize throw before the element's text is replaced.
                    var attribute = x.Attributes.GetNamedItem("Version") ??
                                    _doc.CreateNode(XmlNodeType.Attribute, "Version", string.Empty);

                    attribute.Value = value.GetType().Assembly.FullName;
                    x.Attributes.SetNamedItem(attribute);
                    // The shared buffer is truncated so that ToArray returns only this value's
                    // bytes.
                    _stream.SetLength(0);
                    _binformatter.Serialize(_stream, value);
                    var bytes = _stream.ToArray();
                    x.InnerText = "B" + Convert.ToBase64String(bytes);
                }

                ////// cache value
                if (_cache.ContainsKey(id))
                {
                    // The stored value is cached, so RestoreValue returns this same object without
                    // decoding the XML again.
                    _cache[id] = value;
                }
                else
                {
                    _cache.Add(id, value);
                }

                return true;
            }

            public object RestoreValue(string id)
            {
                // A null binder leaves both formatters to resolve types by their default rules.
                return RestoreValue(id, null);
            }

            public object RestoreValue(string id, SerializationBinder binder)
            {
                object tempValue;
                // A cached entry, even a null one, is returned without reading the XML, so only
                // StoreValue, RemoveValue and ResetCache change what this returns for an id.
                if (_cache.TryGetValue(id, out tempValue))
                {
                    return tempValue;
                }

                // A missing or undecodable value is cached as null, so the XML is not read again
                // for this id.
                var value = RestoreValueInternal(id, binder);

                ////// cache value
                _cache.Add(id, value);

                return value;
            }

            public string Name => XmlNode.Name;

            public int Count
            {
                get
                {
                    // Count and both indexers load the child list first, so they also work on a
                    // node that has not been read yet.
                    ReadChildNodes();
                    return _childNodes.Count;
                }
            }

            public IExtensibleSettingsNode this[int index]
            {
                get
                {
                    ReadChildNodes();
                    return _childNodes[index];
                }
            }

            public IExtensibleSettingsNode this[string name]
            {
                get
                {
                    ReadChildNodes();
                    // Names are matched exactly and case-sensitively; when no child matches, a
                    // node is created rather than null returned.
                    for (var i = 0; i < Count; i++)
                    {
                        if (this[i].Name == name)
                        {
                            return this[i];
                        }
                    }

                    return AddNode(name);
                }
            }

            /// <summary>
            /// Returns an existing child with this name, so this method never adds a duplicate;
            /// otherwise it appends a new element to the XML and a new wrapper to the child list.
            /// </summary>
            public IExtensibleSettingsNode AddNode(string name)
            {
                ReadChildNodes();
                foreach (PlugInFormsSettingsNode t in _childNodes)
                {
                    if (t.Name == name)
                    {
                        return t;
                    }
                }

                var xmlNode = _doc.CreateNode(XmlNodeType.Element, name, string.Empty);
                XmlNode.AppendChild(xmlNode);
                var result = new PlugInFormsSettingsNode(xmlNode, _doc, _cParent)
                {
                    PlugInFormsSettingsNodeParent = this
                };
                _childNodes.Add(result);
                return result;
            }

            /// <summary>
            /// Removes only the first child with this name, from both the list and the XML, and
            /// returns true at once, so the loop never continues over the changed collection;
            /// returns false when no child matches.
            /// </summary>
            public bool RemoveNode(string name)
            {
                ReadChildNodes();
                foreach (PlugInFormsSettingsNode t in _childNodes)
                {
                    if (t.Name == name)
                    {
                        _childNodes.Remove(t);
                        XmlNode.RemoveChild(t.XmlNode);
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Lets any node reach a top-level node of the same document through its owning
            /// CommonSettings.
            /// </summary>
            public IExtensibleSettingsNode GetRootNode(string name)
            {
                return _cParent.GetSettings(name);
            }

            /// <summary>
            /// Lists the decoded value ids of one node's element, scanning its children on the
            /// first read of Count.
            /// </summary>
            private class ValueNamesInternal : IExtensibleSettingsValueNames
            {
                private readonly XmlNode _parent;
                private Collection<XmlNode> _nodes;

                internal ValueNamesInternal(PlugInFormsSettingsNode parent)
                {
                    // Keeps only the XML element, not the wrapper.
                    _parent = parent.XmlNode;
                }

                private static string ExtractNodeName(string p)
                {
                    // Substring(6) drops the six-letter "Value_" prefix before decoding, so
                    // "Value_my_x0020_id" yields "my id".
                    return XmlConvert.DecodeName(p.Substring(6));
                }

                private void Refresh()
                {
                    _nodes = new Collection<XmlNode>();
                    for (var i = 0; i < _parent.ChildNodes.Count; i++)
                    {
                        var node = _parent.ChildNodes[i];
                        if (IsValueNode(node))
                        {
                            _nodes.Add(node);
                        }
                    }
                }

                private static bool IsValueNode(XmlNode node)
                {
                    return node.Name.StartsWith("Value_");
                }

                /// <summary>
                /// Indexes the list that Count fills on its first read.
                /// </summary>
                string IExtensibleSettingsValueNames.this[int index] => ExtractNodeName(_nodes[index].Name);

                public int Count
                {
                    get
                    {
                        if (_nodes == null)
                        {
                            Refresh();
                        }

                        return _nodes.Count;
                    }
                }
            }
        }
    }
}
