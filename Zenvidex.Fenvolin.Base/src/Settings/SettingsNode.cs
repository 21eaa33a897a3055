/*
 * Keeps one level of a settings tree: named values of any type, plus named child nodes that are
 * themselves nodes. Children are added only through CreateNode and looked up by name. Both
 * dictionaries are serialized, so a node's whole subtree is saved and loaded with it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Base.Settings
{
    [DataContract]
    public class SettingsNode
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor when reading, so loaded nodes get
        /// their dictionaries from the file; it runs only for nodes built in code.
        /// </summary>
        protected SettingsNode()
        {
            Values = new Dictionary<string, object>();
            ChildNodeDictionary = new Dictionary<string, SettingsNode>();
        }

        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// IsRequired makes loading fail if a node in the file lacks this member, instead of
        /// leaving the dictionary unset.
        /// </summary>
        [DataMember(IsRequired = true)]
        Dictionary<string, SettingsNode> ChildNodeDictionary { get; set; }

        [DataMember(IsRequired = true)]
        Dictionary<string, object> Values { get; set; }

        /// <summary>
        /// Reading an unknown name throws SettingsException, while writing adds the entry or
        /// overwrites an existing one.
        /// </summary>
        public object this[string valueName]
        {
            get
            {
                if (!Values.ContainsKey(valueName))
                    throw new SettingsException("设置项不存在!");

                return Values[valueName];
            }
            set { Values[valueName] = value; }
        }

        public SettingsNode CreateNode(string name)
        {
            if (ContainsNode(name))
            {
                throw new SettingsException("设置项已经存在,创建失败!");
            }

            var childNode = new SettingsNode
            {
                Name = name
            };

            ChildNodeDictionary.Add(name, childNode);

            return childNode;
        }

        public bool ContainsNode(string name)
        {
            return ChildNodeDictionary.ContainsKey(name);
        }

        public bool TryGetNode(string name, out SettingsNode node)
        {
            return ChildNodeDictionary.TryGetValue(name, out node);
        }

        public SettingsNode GetNode(string name)
        {
            SettingsNode node;
            if (ChildNodeDictionary.TryGetValue(name, out node))
            {
                return node;
            }
            throw new SettingsException("设置项不存在!");
        }

        public bool TryGetValue(string name, out object value)
        {
            return Values.TryGetValue(name, out value);
        }

        /// <summary>
        /// The cast must match the stored type exactly, so a stored int read as long throws
        /// InvalidCastException rather than returning the default.
        /// </summary>
        public TValue GetWithDefault<TValue>(string name, TValue defaultValue)
        {
            object value;
            if (TryGetValue(name, out value))
            {
                return (TValue)value;
            }
            return defaultValue;
        }

        public IEnumerable<SettingsNode> ChildNodes
        {
            get
            {
                foreach (var node in ChildNodeDictionary.Values)
                {
                    yield return node;
                }
            }
        }

    }
}
