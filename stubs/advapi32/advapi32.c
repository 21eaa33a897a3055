/*
 * Stand-in for the Windows security library (advapi32.dll) on Linux, built into libadvapi32.so
 * and reached through Mono's dllmap. Only the account calls the uninstaller makes:
 * LookupAccountName finds a local account ("DOMAIN\user" or "user") in the passwd database and
 * gives it the SID S-1-22-1-<uid> (the Unix-user SID form), with this host's name as its domain;
 * ConvertSidToStringSid writes a SID in its "S-1-..." text form. Failures set the Windows error
 * codes, which Mono hands on as the last error.
 */
#include <errno.h>
#include <pwd.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define SID_SIZE 16

int LookupAccountName(const char *system_name, const char *account_name, unsigned char *sid, int *sid_size,
                      char *domain, int *domain_size, int *use)
{
    char host[256];
    const char *user = strrchr(account_name, '\\');
    struct passwd *pw = getpwnam(user ? user + 1 : account_name);
    unsigned int uid;
    int host_size;

    if (pw == NULL) {
        errno = 1332; /* ERROR_NONE_MAPPED */
        return 0;
    }
    if (gethostname(host, sizeof host) != 0)
        host[0] = '\0';
    host[sizeof host - 1] = '\0';
    host_size = (int)strlen(host) + 1;
    if (sid == NULL || *sid_size < SID_SIZE || domain == NULL || *domain_size < host_size) {
        *sid_size = SID_SIZE;
        *domain_size = host_size;
        errno = 122; /* ERROR_INSUFFICIENT_BUFFER */
        return 0;
    }
    uid = (unsigned int)pw->pw_uid;
    memset(sid, 0, SID_SIZE);
    sid[0] = 1;  /* revision */
    sid[1] = 2;  /* sub-authority count */
    sid[7] = 22; /* identifier authority 22: Unix users and groups */
    sid[8] = 1;  /* first sub-authority: Unix user */
    memcpy(sid + 12, &uid, 4);
    memcpy(domain, host, host_size);
    *sid_size = SID_SIZE;
    *domain_size = host_size - 1;
    *use = 1; /* SidTypeUser */
    return 1;
}

int ConvertSidToStringSid(const unsigned char *sid, char **string_sid)
{
    unsigned long long authority = 0;
    unsigned int sub;
    size_t length;
    int i;

    if (sid == NULL || sid[0] != 1) {
        errno = 1337; /* ERROR_INVALID_SID */
        return 0;
    }
    for (i = 2; i < 8; i++)
        authority = (authority << 8) | sid[i];
    *string_sid = malloc(16 + 21 + 11 * sid[1]);
    length = (size_t)sprintf(*string_sid, "S-%u-%llu", sid[0], authority);
    for (i = 0; i < sid[1]; i++) {
        memcpy(&sub, sid + 8 + 4 * i, 4);
        length += (size_t)sprintf(*string_sid + length, "-%u", sub);
    }
    return 1;
}
