/*
 * Stand-in for the Windows DestroyIcon (user32.dll), which machines other than Windows lack.
 * Under Mono an HICON is a libgdiplus image, so destroying it disposes that image.
 */
int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
    return GdipDisposeImage(icon) == 0;
}
