/*
 * Holds launcher options parsed from the command line in static fields read by the rest of the
 * launcher. The defaults set in the static constructor apply until Parse runs.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Launcher {
    internal static class StartUpParams {
        public static int Pid;
        public static string NewVersionDir;
        public static string Language;
        public static bool Restart;
        // The pid switch as Parse reads it; the pid follows it directly.
        public const string PidKey = "/pid:";

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StartUpParams() {
            NewVersionDir = string.Empty;
            Language = "ru";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Parse(string[] args) {
            foreach (var cmdLineArg in args) {
                var index = cmdLineArg.IndexOf(':');
                if (index > -1) {
                    // The first character is skipped as the switch prefix and the switch is
                    // upper-cased. For example, "/pid:1234" gives switch "PID" and value "1234".
                    ParseCommandLineArgument(cmdLineArg.Substring(1, index - 1).ToUpper(), cmdLineArg.Substring(index + 1));
                } else {
                    // Of the arguments without a colon, only --restart has an effect, and it is
                    // compared case-insensitively.
                    if (cmdLineArg.ToUpperInvariant() == "--restart".ToUpperInvariant()) {
                        Restart = true;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseCommandLineArgument(string paramSwitchUpperCase, string paramValue) {
            switch (paramSwitchUpperCase) {
                case "PID":
                    // A value that is not an integer leaves Pid at 0. Unknown switches fall
                    // through the switch and are ignored.
                    int.TryParse(paramValue, out Pid);
                    break;
                case "PN":
                    NewVersionDir = paramValue;
                    break;
                case "L":
                    Language = paramValue;
                    break;
            }
        }
    }
}
