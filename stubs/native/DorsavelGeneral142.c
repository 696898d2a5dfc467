/* Stand-in for the native DorsavelGeneral142 library: the application paths that the
   library's DllImports in de/dorsavel/util/DorsavelGeneralDll.cs ask for, kept in memory. */
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

static char appPath[4096];           /* the registered program folder, ending with '/' */
static char answer[4096];

/* Remembers the application's folder; the path getters answer from it. */
void RegisterApp(const char *name, const char *path)
{
    (void)name;
    snprintf(appPath, sizeof appPath, "%s%s", path,
             path[0] && path[strlen(path) - 1] == '/' ? "" : "/");
}

/* The registered folder followed by sub (a folder ending with '/'), or "" before RegisterApp. */
static const char *below(const char *sub)
{
    if (!appPath[0])
        return "";
    snprintf(answer, sizeof answer, "%s%s", appPath, sub);
    return answer;
}

const char *GetAppPathFromRegistry(void) { return below(""); }
const char *getAppDataPath(void) { return below(""); }
const char *getDORSAVELLogFilePath(void) { return below("log/"); }
const char *getDORSAVELTempFilePath(void) { return below("temp/"); }

/* The path of the named file or folder in the application's folder where it exists, else "". */
const char *GetSharedDllPathFromRegistry(const char *sharedName)
{
    struct stat st;
    const char *path = below(sharedName);
    return path[0] && stat(path, &st) == 0 ? path : "";
}
