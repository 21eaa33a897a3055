/*
 * Stand-in for the Windows process status library (psapi.dll) on Linux, built into libpsapi.so
 * beside the client. GetProcessMemoryInfo fills the working set and the private usage of this
 * process from /proc/self/status (VmRSS, VmHWM and RssAnon).
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct {
    uint32_t cb, PageFaultCount;
    uintptr_t PeakWorkingSetSize, WorkingSetSize, QuotaPeakPagedPoolUsage, QuotaPagedPoolUsage,
        QuotaPeakNonPagedPoolUsage, QuotaNonPagedPoolUsage, PagefileUsage, PeakPagefileUsage, PrivateUsage;
} PROCESS_MEMORY_COUNTERS_EX;

int GetProcessMemoryInfo(void *process, PROCESS_MEMORY_COUNTERS_EX *counters, uint32_t size)
{
    char line[256];
    unsigned long kb;
    FILE *f = fopen("/proc/self/status", "r");

    if (!f)
        return 0;
    memset(counters, 0, sizeof *counters);
    counters->cb = size;
    while (fgets(line, sizeof line, f)) {
        if (sscanf(line, "VmRSS: %lu", &kb) == 1) counters->WorkingSetSize = kb * 1024;
        else if (sscanf(line, "VmHWM: %lu", &kb) == 1) counters->PeakWorkingSetSize = kb * 1024;
        else if (sscanf(line, "RssAnon: %lu", &kb) == 1) counters->PrivateUsage = counters->PagefileUsage = kb * 1024;
    }
    fclose(f);
    return 1;
}
