/* Stand-in for Windows' user32 on Linux, with only the two functions SEQTool's Program calls. */
#include <stdint.h>

/* The same id for the same name in every process, in Windows' range for registered messages. */
int RegisterWindowMessage(const char *message)
{
    uint32_t hash = 2166136261u;
    while (*message)
    {
        hash = (hash ^ (unsigned char)*message++) * 16777619u;
    }
    return 0xC000 + (int)(hash % 0x4000);
}

/* Another process's windows can't be reached from here: nothing is posted (FALSE). */
int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 0;
}
