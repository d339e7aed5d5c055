/* Stand-in for Windows' user32.dll: GetAsyncKeyState answers from the X server's keyboard for
   the virtual keys F1-F24, 0-9 and A-Z, with 0x8000 set while the key is down. */
#include <X11/Xlib.h>
#include <X11/keysym.h>

static __thread Display *display; /* one a thread: Xlib's connections are not shared */

short GetAsyncKeyState(int key)
{
    char keys[32];
    KeySym symbol = key >= 0x70 && key <= 0x87 ? XK_F1 + key - 0x70 : key;
    if (!(key >= 0x70 && key <= 0x87 || key >= '0' && key <= '9' || key >= 'A' && key <= 'Z'))
        return 0;
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    KeyCode code = XKeysymToKeycode(display, symbol);
    XQueryKeymap(display, keys);
    return code && keys[code / 8] >> code % 8 & 1 ? (short)0x8000 : 0;
}
