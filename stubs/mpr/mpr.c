/*
 * Stand-in for Windows' mpr.dll (Windows networking), built as libmpr.so beside the program so
 * that Mono resolves DllImport("mpr.dll") to it. Only the two calls that RemoteConnection makes.
 *
 * WNetAddConnection2 answers 0 when the share's folder exists on this machine: under
 * MONO_IOMAP=all, \\127.0.0.1\users\scan is the folder /127.0.0.1/users/scan (the stand-in MFP
 * box), else ERROR_BAD_NETPATH (53). WNetCancelConnection2 answers 0 for a name that it
 * connected, else ERROR_NOT_CONNECTED (2250). User name and password are not checked.
 * MPR_CONNECT_DELAY_MS, when set, makes each connection take that long, as a slow network does.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_BAD_NETPATH 53
#define ERROR_NOT_CONNECTED 2250
#define MAX_CONNECTIONS 64

typedef struct {
    int dwScope, dwType, dwDisplayType, dwUsage;
    char *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCE;

static char *connected[MAX_CONNECTIONS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* \\host\share\folder -> /host/share/folder */
static void to_local_path(const char *unc, char *out, size_t size)
{
    size_t n = 0;
    for (; *unc && n + 1 < size; unc++) {
        char c = (*unc == '\\') ? '/' : *unc;
        if (c == '/' && n > 0 && out[n - 1] == '/')
            continue;
        out[n++] = c;
    }
    out[n] = '\0';
}

static int find(const char *name)
{
    for (int i = 0; i < MAX_CONNECTIONS; i++)
        if (connected[i] && strcmp(connected[i], name) == 0)
            return i;
    return -1;
}

int WNetAddConnection2(NETRESOURCE *resource, const char *password, const char *username, int flags)
{
    char path[4096];
    struct stat st;
    const char *delay = getenv("MPR_CONNECT_DELAY_MS");

    (void)password; (void)username; (void)flags;
    if (delay)
        usleep(atoi(delay) * 1000);
    if (!resource || !resource->lpRemoteName)
        return ERROR_BAD_NETPATH;
    to_local_path(resource->lpRemoteName, path, sizeof path);
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode))
        return ERROR_BAD_NETPATH;

    pthread_mutex_lock(&lock);
    if (find(resource->lpRemoteName) < 0)
        for (int i = 0; i < MAX_CONNECTIONS; i++)
            if (!connected[i]) {
                connected[i] = strdup(resource->lpRemoteName);
                break;
            }
    pthread_mutex_unlock(&lock);
    return NO_ERROR;
}

int WNetCancelConnection2(const char *name, int flags, int force)
{
    int i, result = ERROR_NOT_CONNECTED;

    (void)flags; (void)force;
    pthread_mutex_lock(&lock);
    if (name && (i = find(name)) >= 0) {
        free(connected[i]);
        connected[i] = NULL;
        result = NO_ERROR;
    }
    pthread_mutex_unlock(&lock);
    return result;
}
