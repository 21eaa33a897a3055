/*
 * Exposes database maintenance actions as thin wrappers. Each one runs a single mnt_ stored
 * procedure through the owning Application's ProcExec with false as its flag. The maintenance work
 * itself is done entirely inside those procedures.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenvidex.Fenvolin.Data
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class MaintenanceSystem : Subsystem
    {
        public MaintenanceSystem(Application app) : base(app) { }

        /// <summary>
        /// Rebuilds indexes that need it.
        /// </summary>
        public void SmartUpdateIndexes(ScanIndexMode scanIndexMode)
        {
            // The enum is sent as a short in @scanMode, so its underlying values must match the
            // codes mnt_UpdateIndexes expects. This is the only call here that passes a parameter.
            Application.ProcExec("mnt_UpdateIndexes", false,
                "@scanMode", (short) scanIndexMode);
        }

        /// <summary>
        /// Updates the statistics of the current database.
        /// </summary>
        public void UpdateStatistics()
        {
            Application.ProcExec("mnt_UpdateStatistics", false);
        }

        /// <summary>
        /// Rebuilds the indexes of the current database.
        /// </summary>
        public void RebuildIndexes()
        {
            Application.ProcExec("mnt_RebuildIndexes", false);
        }

        public void FixCheckConstraints()
        {
            Application.ProcExec("mnt_FixCheckConstraints", false);
        }

        public void FixIndexLocks()
        {
            Application.ProcExec("mnt_FixIndexLocks", false);
        }
    }
}
