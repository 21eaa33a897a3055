/*
 * Stand-in for the Windows kernel library (kernel32.dll) on Linux, built into libkernel32.so beside
 * the client. Only the calls the client's system report makes: no Windows module is loaded here,
 * so GetModuleHandle finds none and GetProcAddress no export; the process is native (not WOW64);
 * the processor and memory figures are this machine's.
 */
#include <stdint.h>
#include <string.h>
#include <unistd.h>

typedef struct {
    uint16_t wProcessorArchitecture, wReserved;
    uint32_t dwPageSize;
    void *lpMinimumApplicationAddress, *lpMaximumApplicationAddress;
    uintptr_t dwActiveProcessorMask;
    uint32_t dwNumberOfProcessors, dwProcessorType, dwAllocationGranularity;
    uint16_t wProcessorLevel, wProcessorRevision;
} SYSTEM_INFO;

void *GetCurrentProcess(void) { return (void *)(intptr_t)-1; }
void *GetModuleHandle(const void *name) { return NULL; }
void *GetProcAddress(void *module, const char *name) { return NULL; }

int IsWow64Process(void *process, int *wow64)
{
    *wow64 = 0;
    return 1;
}

void GetSystemInfo(SYSTEM_INFO *info)
{
    memset(info, 0, sizeof *info);
#if defined(__x86_64__)
    info->wProcessorArchitecture = 9;  /* AMD64 */
#elif defined(__aarch64__)
    info->wProcessorArchitecture = 12; /* ARM64 */
#endif
    info->dwPageSize = (uint32_t)sysconf(_SC_PAGESIZE);
    info->dwNumberOfProcessors = (uint32_t)sysconf(_SC_NPROCESSORS_ONLN);
    info->dwAllocationGranularity = 65536;
}

int GetPhysicallyInstalledSystemMemory(int64_t *kilobytes)
{
    *kilobytes = (int64_t)sysconf(_SC_PHYS_PAGES) * (sysconf(_SC_PAGESIZE) / 1024);
    return 1;
}
