/*
 * Detects and describes .NET Framework 4.x installations from the release number stored in the
 * registry. IsInstalled reads that number and maps a known release to its version before comparing
 * enum values. For an unknown release it falls back to a table of each version's smallest known
 * release, built from the known-release table at construction. The provider also checks whether
 * the running Windows version can host a framework version. It formats enum names as dotted
 * version strings for messages and hands out download URLs for V4 through V472. All ordering
 * checks rely on DotNetVersion values rising with the framework version.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public sealed class DotNetVersionProvider : IDotNetVersionProvider
    {
        // https://docs.microsoft.com/ru-ru/dotnet/framework/migration-guide/how-to-determine-which-versions-are-installed
        // Здесь указаны номера минимальных установленных версий
        private readonly IDictionary<DotNetVersion, string> _downloadUrls;
        /// <summary>
        /// Several release numbers can map to the same version, so a version is found by release
        /// and never the reverse. Releases missing here are still handled in IsInstalled through
        /// _minimalReleases.
        /// </summary>
        private readonly IDictionary<int, DotNetVersion> _knownVersions;
        /// <summary>
        /// Holds the smallest known release per version. For V48 the four releases 528040, 528372,
        /// 528449 and 528049 give 528040.
        /// </summary>
        private readonly IDictionary<DotNetVersion, int> _minimalReleases;
        private readonly IRegistryReader _registryReader;

        public DotNetVersionProvider(IRegistryReader registryReader)
        {
            _downloadUrls = new Dictionary<DotNetVersion, string>
            {
                { DotNetVersion.V472, "https://download.microsoft.com/download/7/0/8/7008305F-2136-44CC-9EA4-98F7A1326FBD/NDP472-KB4054530-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V471, "https://download.microsoft.com/download/5/7/8/578C9ED2-DF47-497A-BB81-11AB77128179/NDP471-KB4033342-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V47, "https://download.microsoft.com/download/5/2/3/52311E13-129E-4779-900C-F665DF7C1FA5/NDP47-KB3186497-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V462, "https://download.microsoft.com/download/0/6/1/061C2FF9-D51E-42A7-B521-E43559CA9FA0/NDP462-KB3151800-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V461, "https://download.microsoft.com/download/F/9/4/F942F07D-F26F-4F30-B4E3-EBD54FABA377/NDP461-KB3102436-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V46, "https://download.microsoft.com/download/1/4/A/14A6C422-0D3C-4811-A31F-5EF91A83C368/NDP46-KB3045560-Web.exe" },
                { DotNetVersion.V452, "https://download.microsoft.com/download/7/0/8/708474BB-1CBE-49BE-A99E-4997EA7A895C/NDP452-KB2901951-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V451, "https://download.microsoft.com/download/1/6/7/167F0D79-9317-48AE-AEDB-17120579F8E2/NDP451-KB2858728-x86-x64-AllOS-ENU.exe" },
                { DotNetVersion.V45, "https://download.microsoft.com/download/B/A/4/BA4A7E71-2906-4B2D-A0E1-80CF16844F5F/dotNetFx45_Full_x86_x64.exe" },
                { DotNetVersion.V4, "https://download.microsoft.com/download/5/6/2/562BBE12-0EAB-41E8-A878-15BDABDA99A3/dotnetfx35.exe" }
            };

            // Этот список требует поддержки, т.к. его расширяют сами разработчики, не предоставляя в то же самое время методику его расширения.
            _knownVersions = new Dictionary<int, DotNetVersion>
            {
                // 4.8.1
                { 533320, DotNetVersion.V481 },
                { 533325, DotNetVersion.V481 },

                // 4.8
                { 528040, DotNetVersion.V48 },
                { 528372, DotNetVersion.V48 },
                { 528449, DotNetVersion.V48 },
                { 528049, DotNetVersion.V48 },

                // 4.7.2
                { 461814, DotNetVersion.V472 },
                { 461808, DotNetVersion.V472 },

                // 4.7.1
                { 461308, DotNetVersion.V471 },
                { 461310, DotNetVersion.V471 },

                // 4.7
                { 460798, DotNetVersion.V47 },
                { 460805, DotNetVersion.V47 },

                // 4.6.2
                { 394802, DotNetVersion.V462 },
                { 394806, DotNetVersion.V462 },

                // 4.6.1
                { 394254, DotNetVersion.V461 },
                { 394271, DotNetVersion.V461 },

                // 4.6
                { 393295, DotNetVersion.V46 },
                { 393297, DotNetVersion.V46 },

                // 4.5.2
                { 379893, DotNetVersion.V452 },

                // 4.5.1
                { 378675, DotNetVersion.V451 },
                { 378758, DotNetVersion.V451 },

                // 4.5
                { 378389, DotNetVersion.V45 },

                // 4.0
                { 1, DotNetVersion.V4 }
            };

            _registryReader = registryReader ?? throw new ArgumentNullException("registryReader");
            // Must come after _knownVersions is filled, because GetDotNetVersionsMinimalReleases
            // reads that table.
            _minimalReleases = GetDotNetVersionsMinimalReleases();
        }

        public bool IsInstalled(DotNetVersion version)
        {
            // https://docs.microsoft.com/ru-ru/dotnet/framework/migration-guide/how-to-determine-which-versions-are-installed

            if (TryGetRegistryReleaseValue(out var release))
            {
                // For a known release the enum values are compared. For example, release 461814
                // maps to V472, which satisfies a request for V462 but not one for V48.
                if (_knownVersions.TryGetValue(release, out var detectedVersion))
                    return (int) detectedVersion >= (int) version;

                // An unknown release counts only if it is strictly greater than the requested
                // version's smallest known release. An unlisted 528500 passes for V48 (528040) but
                // fails for V481 (533320). A requested version with no entry makes the indexer
                // throw KeyNotFoundException.
                return release > _minimalReleases[version];
            }

            // Without a readable Release value every version, including V4, is reported as not
            // installed.
            return false;
        }

        public bool IsSupportedByOperatingSystem(DotNetVersion version)
        {
            // .NET Framework runs on Windows NT only: 4.8.1 needs Windows 10, 4.7 and later Windows 7,
            // 4.5 and later Vista, 4.0 XP.
            var os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
                return false;

            if (version >= DotNetVersion.V481)
                return os.Version >= new Version(10, 0);

            if (version >= DotNetVersion.V47)
                return os.Version >= new Version(6, 1);

            // Everything below V45 gets the 5.1 floor. V45 up to V462 get 6.0.
            return os.Version >= (version >= DotNetVersion.V45 ? new Version(6, 0) : new Version(5, 1));
        }

        /// <summary>
        /// Keeps only the digits of the enum name and joins them with dots, so V472 becomes "4.7.2"
        /// and V4 becomes "4". Every digit becomes its own component.
        /// </summary>
        public string GetVersionName(DotNetVersion version)
        {
            var builder = new StringBuilder();
            var stringVersion = version.ToString();
            for (var i = 0; i < stringVersion.Length; i++)
            {
                var ch = stringVersion[i];
                if (ch < '0' || ch > '9')
                    continue;

                if (builder.Length > 0)
                    builder.Append('.');
                builder.Append(ch);
            }

            return builder.ToString();
        }

        public string GetDownloadUrl(DotNetVersion version)
        {
            if (_downloadUrls.TryGetValue(version, out var downloadUrl))
                return downloadUrl;

            // The message is built from two translated fragments around the dotted version name.
            throw new NotSupportedException(TranslateCore.VersionProvider_GetDownloadUrl_DotNetVersion + GetVersionName(version) + TranslateCore.VersionProvider_GetDownloadUrl_DotNetVersionOrUpper);
        }

        /// <summary>
        /// Отдает мапу, ключ которой обозначает версию, а значение - минимальный номер релиза этой версии NetFramework.
        /// </summary>
        /// <returns>Возвращает словарь минимальных версий</returns>
        private IDictionary<DotNetVersion, int> GetDotNetVersionsMinimalReleases()
        {
            // Walks every known release and keeps the smallest per version. For V451, 378675 is
            // stored first, and 378758 is skipped because the stored value is smaller.
            var result = new Dictionary<DotNetVersion, int>();
            foreach (var knownVersion in _knownVersions)
            {
                if (result.TryGetValue(knownVersion.Value, out var minimal) && minimal < knownVersion.Key)
                    continue;

                result[knownVersion.Value] = knownVersion.Key;
            }

            return result;
        }

        private bool TryGetRegistryReleaseValue(out int release)
        {
            // Registry.GetValue returns the default -1 when the key exists but has no Release
            // value, and null when the key itself is missing.
            var releaseValue = _registryReader.GetValue(
                               @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full",
                               "Release",
                               -1) ??
                           _registryReader.GetValue(
                               @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full",
                               "Release",
                               -1);

            // The cast expects the value to be a DWORD boxed as int; any other stored type throws
            // InvalidCastException.
            if (releaseValue == null || (int) releaseValue == -1)
            {
                release = -1;
                return false;
            }

            release = (int) releaseValue;
            return true;
        }
    }
}
