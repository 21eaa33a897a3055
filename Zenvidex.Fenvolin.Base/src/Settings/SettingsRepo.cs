/*
 * Is the root node of the settings tree and writes or reads the whole tree as an XML file with
 * DataContractSerializer, using the same known-type set in both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Zenvidex.Fenvolin.Base.Settings
{
    [DataContract]
    public class SettingsRepo : SettingsNode
    {
        /// <summary>
        /// Values are stored as object, so the serializer can write and read only the runtime types
        /// it knows. Add any new type to this set before a Save or Load that uses it.
        /// </summary>
        public static readonly HashSet<Type> KnownTypes;

        static SettingsRepo()
        {
            KnownTypes = new HashSet<Type>();
            KnownTypes.Add(typeof(int[]));
            KnownTypes.Add(typeof(byte[]));
            KnownTypes.Add(typeof(string[]));
            KnownTypes.Add(typeof(double));
        }

        /// <summary>
        /// Quotas are raised so large files can load, and passing true checks the root element
        /// name. Only serializer errors become SettingsException; a missing file throws the
        /// FileStream exception unchanged.
        /// </summary>
        public static SettingsRepo Load(string fileName)
        {
            try
            {
                using (var fs = new FileStream(fileName, FileMode.Open))
                using (var reader = XmlDictionaryReader.CreateTextReader(fs, new XmlDictionaryReaderQuotas
                {
                    MaxArrayLength = 10000000,
                    MaxDepth = 1000000,
                    MaxStringContentLength = int.MaxValue
                }))
                {
                    var serializer = new DataContractSerializer(typeof(SettingsRepo), KnownTypes);
                    return (SettingsRepo)serializer.ReadObject(reader, true);
                }
                
            }
            catch (SerializationException ex)
            {
                throw new SettingsException("加载设置文件发生异常!", ex);
            }
        }

        public void Save(string fileName)
        {
            var serializer = new DataContractSerializer(typeof(SettingsRepo), KnownTypes);
            using (var fs = new FileStream(fileName, FileMode.Create))
            {
                serializer.WriteObject(fs, this);
            }
        }
    }
}
