/*
 * Host stand-in, not part of the program: the few user32 functions that largetrayclock imports,
 * answered from the X server for Mono on Linux, where no user32 exists. Built by
 * src/largetrayclock.csproj off Windows as libuser32.so and libUser32.so beside the exe.
 *
 * The notification area is the mapped top-level X window of type _NET_WM_WINDOW_TYPE_DOCK
 * (the running tray, such as trayer); the taskbar is the full-width row of the screen that
 * holds it. The foreground window is the X input focus; its text is the window's name.
 * The idle time comes from the XScreenSaver extension, on the clock of Environment.TickCount
 * (CLOCK_MONOTONIC_COARSE milliseconds under Mono: the finer CLOCK_MONOTONIC runs a few
 * milliseconds ahead of it, which would make a fresh input look ages old).
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/extensions/scrnsaver.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize, dwTime; } LASTINPUTINFO;

/* The taskbar has no X window of its own: its handle is the dock's id with this bit set
   (X ids use 29 bits). */
#define TASKBAR_BIT 0x40000000UL

static Display *display;

static Display *get_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static int ignore_error(Display *d, XErrorEvent *e)
{
    (void)d; (void)e;
    return 0;
}

/* A window that has gone away must not end the program through Xlib's default error handler. */
static int (*guard(void))(Display *, XErrorEvent *)
{
    return XSetErrorHandler(ignore_error);
}

static void unguard(Display *d, int (*old)(Display *, XErrorEvent *))
{
    XSync(d, False);
    XSetErrorHandler(old);
}

static int get_name(Display *d, Window w, char *buffer, int size)
{
    Atom type;
    int format, length = 0;
    unsigned long count, after;
    unsigned char *data = NULL;
    char *name = NULL;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False,
                           XInternAtom(d, "UTF8_STRING", False), &type, &format, &count, &after, &data) == Success && data && count) {
        length = (int)count < size - 1 ? (int)count : size - 1;
        memcpy(buffer, data, length);
    } else if (XFetchName(d, w, &name) && name) {
        length = (int)strlen(name) < size - 1 ? (int)strlen(name) : size - 1;
        memcpy(buffer, name, length);
    }
    if (data) XFree(data);
    if (name) XFree(name);
    if (size > 0) buffer[length] = 0;
    return length;
}

static Window find_dock(Display *d)
{
    Atom type_atom = XInternAtom(d, "_NET_WM_WINDOW_TYPE", False);
    Atom dock_atom = XInternAtom(d, "_NET_WM_WINDOW_TYPE_DOCK", False);
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;
    if (!XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++) {
        Atom type;
        int format;
        unsigned long n, after;
        unsigned char *data = NULL;
        XWindowAttributes attributes;
        if (XGetWindowProperty(d, children[i], type_atom, 0, 1, False, XA_ATOM, &type, &format, &n, &after, &data) == Success && data) {
            if (n == 1 && *(Atom *)data == dock_atom
                && XGetWindowAttributes(d, children[i], &attributes) && attributes.map_state == IsViewable)
                found = children[i];
            XFree(data);
        }
    }
    if (children) XFree(children);
    return found;
}

unsigned long FindWindow(const char *class_name, const char *window_name)
{
    Display *d = get_display();
    Window dock;
    (void)window_name;
    if (!d || !class_name || strcmp(class_name, "Shell_TrayWnd"))
        return 0;
    dock = find_dock(d);
    return dock ? dock | TASKBAR_BIT : 0;
}

unsigned long FindWindowEx(unsigned long parent, unsigned long child_after, const char *class_name, const char *window_name)
{
    (void)window_name;
    if (!(parent & TASKBAR_BIT) || child_after || !class_name || strcmp(class_name, "TrayNotifyWnd"))
        return 0;
    return parent & ~TASKBAR_BIT;
}

int GetWindowRect(unsigned long hwnd, RECT *rect)
{
    Display *d = get_display();
    Window w = hwnd & ~TASKBAR_BIT, child;
    XWindowAttributes attributes;
    int x, y, ok;
    int (*old)(Display *, XErrorEvent *);
    if (!d || !w)
        return 0;
    old = guard();
    ok = XGetWindowAttributes(d, w, &attributes)
         && XTranslateCoordinates(d, w, attributes.root, 0, 0, &x, &y, &child);
    unguard(d, old);
    if (!ok)
        return 0;
    rect->left   = (hwnd & TASKBAR_BIT) ? 0 : x;
    rect->right  = (hwnd & TASKBAR_BIT) ? WidthOfScreen(attributes.screen) : x + attributes.width;
    rect->top    = y;
    rect->bottom = y + attributes.height;
    return 1;
}

/* The focused window's nearest ancestor that has a name, else its top-level window. */
unsigned long GetForegroundWindow(void)
{
    Display *d = get_display();
    Window focus, w, top, found = 0, root, parent, *children;
    unsigned int count;
    int revert;
    char name[2];
    int (*old)(Display *, XErrorEvent *);
    if (!d)
        return 0;
    XGetInputFocus(d, &focus, &revert);
    if (focus == None)
        return 0;
    if (focus == PointerRoot)
        return DefaultRootWindow(d);
    old = guard();
    for (w = top = focus; w && !found; ) {
        if (get_name(d, w, name, sizeof name) > 0) {
            found = w;
        } else if (XQueryTree(d, w, &root, &parent, &children, &count)) {
            if (children) XFree(children);
            top = w;
            w = parent == root ? 0 : parent;
        } else {
            w = 0;
        }
    }
    unguard(d, old);
    return found ? found : top;
}

/* The desktop is drawn on the root window. */
unsigned long GetShellWindow(void)
{
    Display *d = get_display();
    return d ? DefaultRootWindow(d) : 0;
}

int GetWindowText(unsigned long hwnd, char *buffer, int size)
{
    Display *d = get_display();
    int length;
    int (*old)(Display *, XErrorEvent *);
    if (!d || !hwnd || size <= 0)
        return 0;
    old = guard();
    length = get_name(d, hwnd & ~TASKBAR_BIT, buffer, size);
    unguard(d, old);
    return length;
}

int SetForegroundWindow(unsigned long hwnd)
{
    Display *d = get_display();
    XWindowAttributes attributes;
    int ok;
    int (*old)(Display *, XErrorEvent *);
    if (!d || !hwnd)
        return 0;
    old = guard();
    ok = XGetWindowAttributes(d, hwnd, &attributes) && attributes.map_state == IsViewable;
    if (ok) {
        XRaiseWindow(d, hwnd);
        XSetInputFocus(d, hwnd, RevertToParent, CurrentTime);
    }
    unguard(d, old);
    return ok;
}

int GetLastInputInfo(LASTINPUTINFO *info)
{
    Display *d = get_display();
    XScreenSaverInfo *saver;
    struct timespec now;
    int event_base, error_base;
    if (!d || !XScreenSaverQueryExtension(d, &event_base, &error_base) || !(saver = XScreenSaverAllocInfo()))
        return 0;
    XScreenSaverQueryInfo(d, DefaultRootWindow(d), saver);
    clock_gettime(CLOCK_MONOTONIC_COARSE, &now);
    info->dwTime = (uint32_t)((uint64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000 - saver->idle);
    XFree(saver);
    return 1;
}
