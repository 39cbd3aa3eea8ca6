/*
 * Stand-in for winmm.dll, the Windows multimedia library, on a machine that has no sound device
 * library. The build compiles it into libwinmm.so beside ismdownloader.exe, where Mono finds it
 * for [DllImport("winmm.dll")]. It exports PlaySound only: it plays nothing and returns whether
 * the sound file exists.
 */
#include <stddef.h>
#include <unistd.h>

int PlaySound(const char *sound, void *module, int flags)
{
    (void)module;
    (void)flags;
    return sound != NULL && access(sound, F_OK) == 0;
}
