/*
 * Forces a full, blocking collection that also compacts the large object heap once and then runs
 * pending finalizers. It then collects again to reclaim what those finalizers released.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    public static class GCExtensions {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CollectAggressive() {
            try {
                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, blocking: true);
                GC.WaitForPendingFinalizers();
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Optimized, blocking: true);
            }
            finally {
                // Restores the default compaction mode even if a collection throws.
                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.Default;
            }
        }
    }
}
