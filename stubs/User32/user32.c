/*
 * Stand-in for the Windows user32.dll (and kernel32's GlobalAddAtomW) on Linux.
 * Mono's Windows Forms runs on X11, and a handle it hands out is the X window of a form's
 * client area, a child of the form's top-level window. These calls work on those windows:
 * activation raises and focuses the top-level window, and a message sent to a handle is
 * posted to the owning Mono process as the client message its event loop reads posted
 * messages from. The process of a window is found through the X-Resource extension.
 * Mono's App.config dllmap points User32.dll and kernel32.dll at the libuser32.so built here.
 */
#include <X11/Xlib.h>
#include <X11/extensions/XRes.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int (*EnumWindowsProc)(intptr_t hwnd, intptr_t lparam);

static Display *dpy;

static Display *display(void)
{
    if (!dpy)
        dpy = XOpenDisplay(NULL);
    return dpy;
}

/* The window below the root that holds w. */
static Window top_level(Display *d, Window w)
{
    Window root, parent, *children;
    unsigned int n;
    while (XQueryTree(d, w, &root, &parent, &children, &n)) {
        if (children)
            XFree(children);
        if (parent == root || parent == 0)
            break;
        w = parent;
    }
    return w;
}

/* Calls back with the handle of each named top-level window. */
int EnumWindows(EnumWindowsProc proc, intptr_t lparam)
{
    Display *d = display();
    Window root, parent, *tops, *kids;
    unsigned int n, k, i;
    char *name;
    if (!d || !XQueryTree(d, DefaultRootWindow(d), &root, &parent, &tops, &n))
        return 0;
    for (i = 0; i < n; i++) {
        if (!XFetchName(d, tops[i], &name) || !name)
            continue;
        XFree(name);
        if (!XQueryTree(d, tops[i], &root, &parent, &kids, &k))
            continue;
        Window handle = k ? kids[0] : tops[i];
        if (kids)
            XFree(kids);
        if (!proc((intptr_t)handle, lparam))
            break;
    }
    if (tops)
        XFree(tops);
    return 1;
}

unsigned int GetWindowThreadProcessId(intptr_t hwnd, unsigned int *pid)
{
    Display *d = display();
    XResClientIdSpec spec = { (XID)hwnd, XRES_CLIENT_ID_PID_MASK };
    XResClientIdValue *ids = NULL;
    long count = 0, i;
    *pid = 0;
    if (d && XResQueryClientIds(d, 1, &spec, &count, &ids) == Success) {
        for (i = 0; i < count; i++)
            if (XResGetClientPid(&ids[i]) > 0)
                *pid = (unsigned int)XResGetClientPid(&ids[i]);
        XResClientIdsDestroy(count, ids);
    }
    return *pid;
}

/* The title of the window's top-level window, in UTF-8 (Mono's ANSI). */
int GetWindowTextA(intptr_t hwnd, char *text, int max)
{
    Display *d = display();
    Atom type;
    int format;
    unsigned long count, rest;
    unsigned char *name = NULL;
    text[0] = 0;
    if (!d || !hwnd || XGetWindowProperty(d, top_level(d, (Window)hwnd), XInternAtom(d, "_NET_WM_NAME", False), 0, max, False,
                                          XInternAtom(d, "UTF8_STRING", False), &type, &format, &count, &rest, &name) != Success || !name)
        return 0;
    snprintf(text, max, "%s", (char *)name);
    XFree(name);
    return (int)strlen(text);
}

int IsWindowVisible(intptr_t hwnd)
{
    Display *d = display();
    XWindowAttributes attributes;
    if (!d || !hwnd || !XGetWindowAttributes(d, top_level(d, (Window)hwnd), &attributes))
        return 0;
    return attributes.map_state == IsViewable;
}

int ShowWindowAsync(intptr_t hwnd, int cmdShow)
{
    Display *d = display();
    if (!d || !hwnd)
        return 0;
    XMapRaised(d, top_level(d, (Window)hwnd));
    XFlush(d);
    return 1;
}

int SetForegroundWindow(intptr_t hwnd)
{
    Display *d = display();
    if (!d || !hwnd)
        return 0;
    Window top = top_level(d, (Window)hwnd);
    XRaiseWindow(d, top);
    XSetInputFocus(d, top, RevertToParent, CurrentTime);
    XFlush(d);
    return 1;
}

intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    Display *d = display();
    XEvent event = { 0 };
    if (!d || !hwnd)
        return 0;
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = hwnd;
    event.xclient.data.l[1] = msg;
    event.xclient.data.l[2] = wParam;
    event.xclient.data.l[3] = lParam;
    XSendEvent(d, (Window)hwnd, False, NoEventMask, &event);
    XFlush(d);
    return 0;
}

/* An X atom names the text for every client of the display, as a global atom does. */
unsigned short GlobalAddAtomW(const uint16_t *text)
{
    Display *d = display();
    char utf8[1024];
    size_t n = 0;
    for (; *text && n + 3 < sizeof utf8; text++) {
        if (*text < 0x80) {
            utf8[n++] = (char)*text;
        } else if (*text < 0x800) {
            utf8[n++] = (char)(0xC0 | (*text >> 6));
            utf8[n++] = (char)(0x80 | (*text & 0x3F));
        } else {
            utf8[n++] = (char)(0xE0 | (*text >> 12));
            utf8[n++] = (char)(0x80 | ((*text >> 6) & 0x3F));
            utf8[n++] = (char)(0x80 | (*text & 0x3F));
        }
    }
    utf8[n] = 0;
    return d ? (unsigned short)XInternAtom(d, utf8, False) : 0;
}
