/*
 * Stand-in for the Windows shell's SHGetFileInfo (Shell32.dll), which machines other than
 * Windows lack. It knows no file types: every path gets the same blank icon, 16x16 px for
 * SHGFI_SMALLICON, else 32x32 px. Under Mono an HICON is a libgdiplus image, so the icon is
 * made with libgdiplus, and user32.c's DestroyIcon frees it. The build compiles each file to
 * lib<Name>.so beside the library.
 */
#include <stdint.h>
#include <string.h>

#define SHGFI_SMALLICON 0x1
#define SHGFI_ICON 0x100
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

typedef struct
{
    uint32_t GdiplusVersion;
    void *DebugEventCallback;
    int SuppressBackgroundThread;
    int SuppressExternalCodecs;
} GdiplusStartupInput;

int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **icon);
int GdipDisposeImage(void *image);

/* The caller's SHFILEINFOA; a size other than this one's is refused. */
typedef struct
{
    void *hIcon;
    int iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} ShellFileInfo;

void *SHGetFileInfo(const char *path, uint32_t attributes, ShellFileInfo *info, uint32_t size, uint32_t flags)
{
    static int started;
    uintptr_t token;
    void *bitmap = NULL;
    int pixels = (flags & SHGFI_SMALLICON) ? 16 : 32;

    if (size != sizeof(ShellFileInfo))
    {
        return NULL;
    }
    memset(info, 0, size);
    if (!(flags & SHGFI_ICON))
    {
        return (void *)1;
    }
    if (!started)
    {
        GdiplusStartupInput input = { 1, NULL, 0, 0 };
        GdiplusStartup(&token, &input, NULL);
        started = 1;
    }
    if (GdipCreateBitmapFromScan0(pixels, pixels, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bitmap) != 0)
    {
        return NULL;
    }
    GdipCreateHICONFromBitmap(bitmap, &info->hIcon);
    GdipDisposeImage(bitmap);
    return info->hIcon;
}
