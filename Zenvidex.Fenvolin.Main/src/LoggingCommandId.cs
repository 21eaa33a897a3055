/*
 * Defines constant GUID strings that identify the logging-level menu and its three item choices.
 */
namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 命令隐藏符号
    /// </summary>
    public static class LoggingCommandId
    {
        /// <summary>
        /// Const values are copied into callers when they compile, so changing one means rebuilding
        /// every assembly that references it.
        /// </summary>
        public const string LoggingLevelMenuId = "{0CAE1BD4-B028-49A7-A8D2-68A375F1DFE9}";
        public const string NoLoggingMenuItemId = "{0EEB9985-E79C-454C-943C-33A008756B2D}";
        public const string EventsOnlyMenuItemId = "{EDEFE325-3838-4D02-81D2-5B2F98BAF2CC}";
        public const string FullLoggingMenuItemId = "{35BCBCE2-BEFB-4D1B-ACAD-BA513E718A3E}";
    }
}
