/* Stand-in for the one gdi32.dll call of 004_GetScreenScalingFactor (GetDeviceCaps), which
 * libgdiplus lacks under Mono. Mapped by a dllmap in GetScreenScalingFactor.exe.config.
 * Answers VERTRES and DESKTOPVERTRES with the height of the X display's default screen. */
#include <X11/Xlib.h>

#define VERTRES 10
#define DESKTOPVERTRES 117

int GetDeviceCaps(void *hdc, int index)
{
    Display *display;
    int height;

    (void)hdc;
    if (index != VERTRES && index != DESKTOPVERTRES)
        return 0;
    display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    height = DisplayHeight(display, DefaultScreen(display));
    XCloseDisplay(display);
    return height;
}
