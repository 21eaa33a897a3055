/*
 * A thin wrapper over XmlDocument that reads settings from a file, parses them from a string, or
 * writes them to a file.
 */
using System.IO;
using System.Xml;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms;

internal sealed class SettingsSerializer
{
    private readonly IFileSystem _fileSystem;

    public SettingsSerializer(IFileSystem fileSystem)
    {
        _fileSystem = fileSystem;
    }

    public XmlDocument DeserializeFromFile(string filePath)
    {
        // A missing file becomes FileNotFoundException with the path appended. A file that exists
        // but is malformed raises XmlException from Load instead.
        if (!_fileSystem.FileExists(filePath))
            throw new FileNotFoundException(Words.W26678 + filePath);

        var settings = new XmlDocument();
        settings.Load(filePath);
        return settings;
    }

    public XmlDocument DeserializeFromContent(string content)
    {
        var settings = new XmlDocument();
        settings.LoadXml(content);
        return settings;
    }

    public void SerializeToFile(XmlDocument settings, string filePath)
    {
        // Save overwrites any existing file at the path.
        settings.Save(filePath);
    }
}
