/* Stand-in for user32.dll (and kernel32.dll's GetTickCount) on X11: the window, message and
 * input calls that the monitor makes.
 * - FindWindow: a top-level X window by title (WM_NAME or _NET_WM_NAME), optionally by class.
 * - SendMessage: WM_COPYDATA goes to the other Mono WinForms process as a posted message (an X
 *   ClientMessage of type "_SWF_PostMessageAtom" carrying {client window, msg, wParam, lParam});
 *   lParam goes as 0, since a pointer does not cross processes. Other messages (such as
 *   WM_SYSCOMMAND/SC_MONITORPOWER) do nothing and return 0. wtsapi32.c posts through the same
 *   PostMonoMessage.
 * - GetLastInputInfo: the time of the last input, from the X server's idle time (XScreenSaver),
 *   on the clock of GetTickCount, which is Mono's Environment.TickCount (CLOCK_MONOTONIC ms).
 * - GetForegroundWindow, GetWindowText, GetWindowThreadProcessId: the focused top-level window
 *   (with no window manager the focus follows the pointer), its title and the id of the process
 *   that made it (_NET_WM_PID, else the X server's X-Resource record of the client).
 * Strings are UTF-8 (Mono's marshalling of CharSet.Ansi/Auto strings on Linux). */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/extensions/scrnsaver.h>
#include <X11/extensions/XRes.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define WM_COPYDATA 0x004A

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static int (*prevHandler)(Display *, XErrorEvent *);

/* Errors on this library's own connection (a window that went away) are ignored; others go to
 * the handler that was there before (Mono's). */
static int onError(Display *d, XErrorEvent *e)
{
	if (d == dpy || !prevHandler)
		return 0;
	return prevHandler(d, e);
}

/* Takes the lock and returns the display, or NULL (lock released) when there is no X display. */
static Display *enter(void)
{
	pthread_mutex_lock(&lock);
	if (!dpy && (dpy = XOpenDisplay(NULL)))
		prevHandler = XSetErrorHandler(onError);
	if (!dpy)
		pthread_mutex_unlock(&lock);
	return dpy;
}

static void leave(void)
{
	pthread_mutex_unlock(&lock);
}

/* The window's title (_NET_WM_NAME, else WM_NAME), malloc'ed, or NULL. */
static char *title(Window w)
{
	Atom type, utf8 = XInternAtom(dpy, "UTF8_STRING", False);
	int format;
	unsigned long n, rest;
	unsigned char *data = NULL;
	char *name = NULL;
	if (XGetWindowProperty(dpy, w, XInternAtom(dpy, "_NET_WM_NAME", False), 0, 4096, False, utf8,
			&type, &format, &n, &rest, &data) == Success && data && type == utf8) {
		name = strdup((char *)data);
	} else if (XFetchName(dpy, w, &name) && name) {
		char *copy = strdup(name);
		XFree(name);
		name = copy;
	} else {
		name = NULL;
	}
	if (data)
		XFree(data);
	return name;
}

static int matches(Window w, const char *className, const char *windowName)
{
	int ok = 1;
	if (windowName) {
		char *name = title(w);
		ok = name && strcmp(name, windowName) == 0;
		free(name);
	}
	if (ok && className) {
		XClassHint hint = { 0 };
		ok = XGetClassHint(dpy, w, &hint) && hint.res_class && strcmp(hint.res_class, className) == 0;
		if (hint.res_name)
			XFree(hint.res_name);
		if (hint.res_class)
			XFree(hint.res_class);
	}
	return ok;
}

static Window children(Window w, Window **list, unsigned *n)
{
	Window root, parent;
	*list = NULL;
	*n = 0;
	if (!XQueryTree(dpy, w, &root, &parent, list, n))
		return 0;
	return parent;
}

/* Top-level windows: the children of the root, and, for a root child without a title (a window
 * manager's frame), its children. */
static Window find(Window w, int depth, const char *className, const char *windowName)
{
	Window *list, found = 0;
	unsigned n;
	children(w, &list, &n);
	for (unsigned i = 0; i < n && !found; i++) {
		char *name = title(list[i]);
		if (matches(list[i], className, windowName))
			found = list[i];
		else if (!name && depth < 2)
			found = find(list[i], depth + 1, className, windowName);
		free(name);
	}
	if (list)
		XFree(list);
	return found;
}

void *FindWindow(const char *className, const char *windowName)
{
	if (!enter())
		return 0;
	Window w = find(DefaultRootWindow(dpy), 1, className, windowName);
	leave();
	return (void *)(uintptr_t)w;
}

/* Posts msg to a window of a Mono WinForms process as that process's message loop takes a posted
 * message. Also what wtsapi32.c posts its session changes with. */
int PostMonoMessage(void *hwnd, unsigned msg, intptr_t wParam)
{
	if (!hwnd || !enter())
		return 0;
	/* Mono's WinForms names a form by its client window, the first child of the titled one. */
	Window w = (Window)(uintptr_t)hwnd, *list, client = w;
	unsigned n;
	children(w, &list, &n);
	if (n > 0)
		client = list[0];
	if (list)
		XFree(list);
	XEvent ev;
	memset(&ev, 0, sizeof ev);
	ev.xclient.type = ClientMessage;
	ev.xclient.window = w;
	ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
	ev.xclient.format = 32;
	ev.xclient.data.l[0] = (long)client;
	ev.xclient.data.l[1] = (long)msg;
	ev.xclient.data.l[2] = (long)wParam;
	ev.xclient.data.l[3] = 0;
	Status ok = XSendEvent(dpy, w, False, NoEventMask, &ev);
	XSync(dpy, False);
	leave();
	return ok ? 1 : 0;
}

intptr_t SendMessage(void *hwnd, unsigned msg, intptr_t wParam, intptr_t lParam)
{
	(void)lParam;
	if (msg != WM_COPYDATA)
		return 0;
	return PostMonoMessage(hwnd, msg, wParam);
}

unsigned GetTickCount(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (unsigned)((uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

typedef struct {
	unsigned cbSize;
	unsigned dwTime;
} LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *info)
{
	int ok = 0;
	if (!info || !enter())
		return 0;
	XScreenSaverInfo *ss = XScreenSaverAllocInfo();
	if (ss && XScreenSaverQueryInfo(dpy, DefaultRootWindow(dpy), ss)) {
		info->dwTime = GetTickCount() - (unsigned)ss->idle;
		ok = 1;
	}
	if (ss)
		XFree(ss);
	leave();
	return ok;
}

static long cardinal(Window w, const char *property, Atom type)
{
	Atom actual;
	int format;
	unsigned long n, rest;
	unsigned char *data = NULL;
	long value = 0;
	if (XGetWindowProperty(dpy, w, XInternAtom(dpy, property, False), 0, 1, False, type,
			&actual, &format, &n, &rest, &data) == Success && data && n == 1 && format == 32)
		value = *(long *)data;
	if (data)
		XFree(data);
	return value;
}

void *GetForegroundWindow(void)
{
	if (!enter())
		return 0;
	Window root = DefaultRootWindow(dpy);
	Window w = (Window)cardinal(root, "_NET_ACTIVE_WINDOW", XA_WINDOW);
	if (!w) {
		int revert;
		XGetInputFocus(dpy, &w, &revert);
		if (w == PointerRoot) {
			Window r, child;
			int x, y, wx, wy;
			unsigned mask;
			w = XQueryPointer(dpy, root, &r, &child, &x, &y, &wx, &wy, &mask) ? child : 0;
		}
	}
	/* The focus may be on an inner window: climb to the one that carries a title or a pid. */
	while (w && w != root) {
		char *name = title(w);
		int top = name || cardinal(w, "_NET_WM_PID", XA_CARDINAL);
		free(name);
		if (top)
			break;
		Window *list;
		unsigned n;
		Window parent = children(w, &list, &n);
		if (list)
			XFree(list);
		w = parent;
	}
	if (w == root)
		w = 0;
	leave();
	return (void *)(uintptr_t)w;
}

int GetWindowText(void *hwnd, char *text, int maxCount)
{
	int len = 0;
	if (!text || maxCount <= 0)
		return 0;
	text[0] = 0;
	if (!hwnd || !enter())
		return 0;
	char *name = title((Window)(uintptr_t)hwnd);
	leave();
	if (name) {
		len = (int)strlen(name);
		if (len > maxCount - 1)
			len = maxCount - 1;
		while (len > 0 && ((unsigned char)name[len] & 0xC0) == 0x80)
			len--; /* do not cut a UTF-8 character in two */
		memcpy(text, name, len);
		text[len] = 0;
		free(name);
	}
	return len;
}

unsigned GetWindowThreadProcessId(void *hwnd, unsigned *processId)
{
	long pid = 0;
	if (hwnd && enter()) {
		Window w = (Window)(uintptr_t)hwnd;
		XWindowAttributes attributes;
		pid = cardinal(w, "_NET_WM_PID", XA_CARDINAL);
		if (!pid && XGetWindowAttributes(dpy, w, &attributes)) {
			/* Mono's WinForms sets no _NET_WM_PID: ask the server which client owns the window. */
			XResClientIdSpec spec = { w, XRES_CLIENT_ID_PID_MASK };
			XResClientIdValue *ids = NULL;
			long n = 0;
			if (XResQueryClientIds(dpy, 1, &spec, &n, &ids) == Success) {
				for (long i = 0; i < n && pid <= 0; i++)
					pid = XResGetClientPid(&ids[i]);
				XResClientIdsDestroy(n, ids);
			}
			if (pid < 0)
				pid = 0;
		}
		leave();
	}
	if (processId)
		*processId = (unsigned)pid;
	/* There is no thread id to give: the process id stands for it (0 means no such window). */
	return (unsigned)pid;
}
