/*
 * Ids of the sequence items every wizard adds: the start and finish step, the cancelled step and
 * the error step.
 */
namespace Zenvidex.Fenvolin.Installer
{
    internal class CommonSequenceItemName
    {
        public const string Welcome = "UninstallStart";
        public const string Cancelled = "UninstallCompleted";
        public const string Error = "UninstallFailed";
    }
}
