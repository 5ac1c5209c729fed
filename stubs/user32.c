/* Stands in for Windows' user32.dll on Linux: the two functions that the program calls,
   doing their work on the X pointer mapping of the display it runs on (xmodmap -pp shows it). */
#include <X11/Xlib.h>

#define SM_SWAPBUTTON 23
#define SPI_SETMOUSEBUTTONSWAP 0x0021

int GetSystemMetrics(int index)
{
    unsigned char map[256];
    Display *display;
    int swapped;
    if (index != SM_SWAPBUTTON || !(display = XOpenDisplay(NULL)))
        return 0;
    swapped = XGetPointerMapping(display, map, sizeof map) >= 3 && map[0] == 3 && map[2] == 1;
    XCloseDisplay(display);
    return swapped;
}

int SystemParametersInfo(unsigned action, unsigned param, void *pvParam, unsigned winIni)
{
    unsigned char map[256];
    Display *display;
    int count, done = 0;
    if (action != SPI_SETMOUSEBUTTONSWAP || !(display = XOpenDisplay(NULL)))
        return 0;
    count = XGetPointerMapping(display, map, sizeof map);
    if (count >= 3) {
        map[0] = param ? 3 : 1;
        map[2] = param ? 1 : 3;
        done = XSetPointerMapping(display, map, count) == MappingSuccess;
    }
    XCloseDisplay(display);
    return done;
}
