/*
 * Classifies assembly file names. IsNotPlugIn is true for a case-insensitive exact match with the
 * fixed name list, or for any known library prefix. IsStandard is true for the standard plug-in
 * prefix or those same prefixes. For example, "DevExpress.Data.dll" is both not a plug-in and
 * standard, while "AgentX.dll" is not a plug-in yet not standard. Matching is on the start of the
 * name or the whole name, so callers must pass bare file names: a name that still carries a
 * directory matches nothing. A null name throws.
 */
using System;
using System.Linq;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class PlugInNameService
    {
        private readonly string[] _notPlugInNames;
        private readonly string[] _notPlugInPrefixes;

        public bool IsStandard(string assemblyFileName)
        {
            return assemblyFileName.StartsWith(Names.StandardPlugInPrefix, StringComparison.InvariantCultureIgnoreCase)
                || _notPlugInPrefixes.Any(prefix => assemblyFileName.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase));
        }

        public bool IsNotPlugIn(string assemblyFileName)
        {
            return _notPlugInNames.Any(name => assemblyFileName.Equals(name, StringComparison.OrdinalIgnoreCase))
                || _notPlugInPrefixes.Any(prefix => assemblyFileName.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase));
        }

        public PlugInNameService()
        {
            _notPlugInNames = new string[]
            {
                "AgentX.dll",
                "AuditorX.dll",
                "FilemanX.dll",
                "SoapX.dll",
                "ConfiguratorX.dll",
                "AnalyticsProvider.dll",
                "COMX.dll"
            };
            _notPlugInPrefixes = new string[]
            {
                "Zenvidex.Fenvolin.",
                "DevExpress.",
                "ICSharpCode.",
                "Microsoft.",
                "ShellPlus."
            };
        }
    }
}
