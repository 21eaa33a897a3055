/*
 * Stand-in for the Windows terminal services library (wtsapi32.dll) on Linux, built into
 * libwtsapi32.so and reached through Mono's dllmap. Only the calls the uninstaller makes:
 * WTSQuerySessionInformation answers the user name and the domain (this host's name) of the
 * calling process's session, which Mono reports as session 0; any other session does not exist.
 * WTSFreeMemory frees what it returned.
 */
#include <errno.h>
#include <pwd.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

enum { WTSUserName = 5, WTSDomainName = 7 };

int WTSQuerySessionInformation(void *server, int session_id, int info_class, char **buffer, int *bytes)
{
    char host[256];
    const char *text = NULL;
    struct passwd *pw;

    *buffer = NULL;
    *bytes = 0;
    if (session_id != 0) {
        errno = 2; /* ERROR_FILE_NOT_FOUND: no such session */
        return 0;
    }
    if (info_class == WTSUserName) {
        pw = getpwuid(geteuid());
        text = pw ? pw->pw_name : "";
    } else if (info_class == WTSDomainName) {
        if (gethostname(host, sizeof host) != 0)
            host[0] = '\0';
        host[sizeof host - 1] = '\0';
        text = host;
    } else {
        errno = 87; /* ERROR_INVALID_PARAMETER */
        return 0;
    }
    *buffer = strdup(text);
    *bytes = (int)strlen(text) + 1;
    return 1;
}

void WTSFreeMemory(void *memory)
{
    free(memory);
}
