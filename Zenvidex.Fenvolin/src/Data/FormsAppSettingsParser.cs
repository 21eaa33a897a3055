/*
 * Turns settings XML into FormsAppSettings. The string overload loads the document, and the
 * XmlDocument overload reads the theme from configuration/applicationSettings/QuickGuide, falling
 * back to Office2019Colorful when anything is missing.
 */
using System.Runtime.CompilerServices;
using System.Xml;

namespace Zenvidex.Fenvolin.Data;

internal static class FormsAppSettingsParser
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool TryGetValue(XmlElement rootNode, string childNodeName, out string innerTextValue)
    {
        XmlElement xmlElement = rootNode[childNodeName];
        if (xmlElement == null)
        {
            innerTextValue = null;
            return false;
        }
        // An element that is present but empty yields an empty theme, not the default.
        innerTextValue = xmlElement.InnerText?.Trim();
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static FormsAppSettings Parse(XmlDocument xmlDoc)
    {
        XmlElement xmlElement = xmlDoc["configuration"]?["applicationSettings"]?["QuickGuide"];
        if (xmlElement == null)
        {
            return FormsAppSettings.Create("Office2019Colorful");
        }
        if (!TryGetValue(xmlElement, "Zenvidex.Fenvolin.AppTheme", out var innerTextValue))
        {
            innerTextValue = "Office2019Colorful";
        }
        return FormsAppSettings.Create(innerTextValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static FormsAppSettings Parse(string settingsFileContent)
    {
        // Blank text returns null rather than default settings.
        if (string.IsNullOrWhiteSpace(settingsFileContent))
        {
            return null;
        }
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external DTDs and entities are not fetched; malformed text makes
        // LoadXml throw an XmlException.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(settingsFileContent);
        return Parse(xmlDoc);
    }
}
