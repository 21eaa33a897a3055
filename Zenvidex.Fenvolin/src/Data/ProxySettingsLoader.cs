/*
 * Reads and writes proxy settings as an XML file, leaving the XML layout to ProxySettingsParser.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Zenvidex.Fenvolin.Data
{
    public static class ProxySettingsLoader
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProxySettings LoadFromFile(string fileName)
        {
            // A missing file is not an error: it means no proxy, no authentication and no
            // credentials.
            if (!System.IO.File.Exists(fileName))
            {
                return ProxySettings.Create(ProxyMode.NoProxy, null, false, null, null);
            }

            string settingsFileContent = System.IO.File.ReadAllText(fileName);
            return ProxySettingsParser.Parse(settingsFileContent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveToFile(ProxySettings proxySettings, string fileName)
        {
            var xmlDoc = new XmlDocument { XmlResolver = null };
            // Loading the existing file first keeps its other content, because Write only updates
            // the CONNECTION part. The directory is created before saving.
            if (System.IO.File.Exists(fileName))
            {
                xmlDoc.Load(fileName);
            }

            ProxySettingsParser.Write(xmlDoc, proxySettings);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            xmlDoc.Save(fileName);
        }
    }
}
