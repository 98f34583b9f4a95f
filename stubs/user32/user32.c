/* Stands in for Windows' User32.dll under Mono: the two calls the viewer makes, done on the X server. */
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *display;

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static int keysym_down(Display *dpy, const char keys[32], KeySym sym)
{
    KeyCode code = XKeysymToKeycode(dpy, sym);
    return code && (keys[code / 8] & (1 << (code % 8)));
}

/* The high bit is set while the virtual key is down; keys the viewer does not ask about read as up. */
short GetKeyState(int virtualKey)
{
    Display *dpy = open_display();
    char keys[32];
    int down = 0;

    if (!dpy)
        return 0;
    XQueryKeymap(dpy, keys);
    switch (virtualKey)
    {
    case 0x11: down = keysym_down(dpy, keys, XK_Control_L) || keysym_down(dpy, keys, XK_Control_R); break;
    case 0x25: down = keysym_down(dpy, keys, XK_Left); break;
    case 0x26: down = keysym_down(dpy, keys, XK_Up); break;
    case 0x27: down = keysym_down(dpy, keys, XK_Right); break;
    case 0x28: down = keysym_down(dpy, keys, XK_Down); break;
    }
    return down ? (short)0x8000 : 0;
}

/* Mono's Form.Handle is an inner window: the top-level window that holds it is raised. */
int SetForegroundWindow(void *handle)
{
    Display *dpy = open_display();
    Window window = (Window)handle, root, parent, *children;
    unsigned int count;

    if (!dpy)
        return 0;
    while (XQueryTree(dpy, window, &root, &parent, &children, &count))
    {
        if (children)
            XFree(children);
        if (parent == root)
            break;
        window = parent;
    }
    XRaiseWindow(dpy, window);
    XFlush(dpy);
    return 1;
}
