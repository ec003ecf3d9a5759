/* Stand-in for the Windows shell's change notification calls in shell32.dll, which
 * ShellNotifications makes. No shell message reaches a Mono window: registration succeeds
 * and nothing is ever sent. */
#include <stddef.h>

static char desktop[2];

int SHGetSpecialFolderLocation(void *hwnd, int csidl, void **pidl)
{
    *pidl = desktop;
    return 0;
}

unsigned int SHChangeNotifyRegister(void *hwnd, int sources, int events, unsigned int msg, int entries, void *entry)
{
    return 1;
}

int SHChangeNotifyDeregister(unsigned int id)
{
    return 1;
}
