/* Stand-in for the Windows shell (shell32.dll): ExtractIcon gives a blank 32x32 icon made
   through libgdiplus, ShellExecute starts the named program with its parameters. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

void *ExtractIcon(void *instance, const char *file, int index)
{
    static int (*createBitmap)(int, int, int, int, unsigned char *, void **);
    static int (*createIcon)(void *, void **);
    static unsigned char pixels[32 * 32 * 4];
    void *bitmap = NULL, *icon = NULL;
    (void)instance; (void)file; (void)index;
    if (!createBitmap) {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
        if (!gdiplus)
            gdiplus = dlopen("libgdiplus.so", RTLD_LAZY);
        if (!gdiplus)
            return NULL;
        createBitmap = (int (*)(int, int, int, int, unsigned char *, void **))dlsym(gdiplus, "GdipCreateBitmapFromScan0");
        createIcon = (int (*)(void *, void **))dlsym(gdiplus, "GdipCreateHICONFromBitmap");
    }
    if (createBitmap(32, 32, 32 * 4, PIXEL_FORMAT_32BPP_ARGB, pixels, &bitmap) != 0)
        return NULL;
    createIcon(bitmap, &icon);
    return icon;
}

/* Windows paths come with backslashes; a program not found at its path is looked up on PATH. */
intptr_t ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters, const char *directory, int show)
{
    char *path = strdup(file);
    char *p;
    pid_t pid;
    (void)hwnd; (void)operation; (void)show;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (access(path, X_OK) != 0 && strrchr(path, '/'))
        memmove(path, strrchr(path, '/') + 1, strlen(strrchr(path, '/')));
    pid = fork();
    if (pid == 0) {
        if (directory && *directory && chdir(directory) != 0)
            _exit(127);
        execlp(path, path, parameters ? parameters : "", (char *)NULL);
        _exit(127);
    }
    free(path);
    return pid > 0 ? 33 : 2;
}
