/* Stand-in for wtsapi32.dll (Windows Terminal Services API): the session notifications that
 * SessionChangeHandler registers its window for. X has no session lock; its screen saver stands for
 * it. While a window is registered, a thread watches the MIT-SCREEN-SAVER extension on a connection
 * of its own: ScreenSaverOn posts WM_WTSSESSION_CHANGE with WTS_SESSION_LOCK (7) to the window,
 * ScreenSaverOff with WTS_SESSION_UNLOCK (8), as user32.c posts WM_COPYDATA to a Mono window
 * (`xset s activate` locks, `xset s reset` unlocks). WTSUnRegisterSessionNotification stops the
 * watching. */
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>

#define WM_WTSSESSION_CHANGE 0x02B1
#define WTS_SESSION_LOCK 7
#define WTS_SESSION_UNLOCK 8

int PostMonoMessage(void *hwnd, unsigned msg, intptr_t wParam); /* user32.c */

static pthread_t watcher;
static volatile int watching;
static void *watched;
static int eventBase;

static void *watch(void *arg)
{
	Display *d = arg;
	struct pollfd fd = { ConnectionNumber(d), POLLIN, 0 };
	while (watching) {
		if (!XPending(d)) {
			poll(&fd, 1, 200);
			continue;
		}
		XEvent ev;
		XNextEvent(d, &ev);
		if (ev.type != eventBase + ScreenSaverNotify)
			continue;
		int state = ((XScreenSaverNotifyEvent *)&ev)->state;
		if (state == ScreenSaverOn || state == ScreenSaverOff)
			PostMonoMessage(watched, WM_WTSSESSION_CHANGE, state == ScreenSaverOn ? WTS_SESSION_LOCK : WTS_SESSION_UNLOCK);
	}
	XCloseDisplay(d);
	return NULL;
}

int WTSUnRegisterSessionNotification(void *hwnd)
{
	if (!hwnd)
		return 0;
	if (watching && hwnd == watched) {
		watching = 0;
		pthread_join(watcher, NULL);
	}
	return 1;
}

int WTSRegisterSessionNotification(void *hwnd, unsigned flags)
{
	(void)flags;
	if (!hwnd)
		return 0;
	WTSUnRegisterSessionNotification(watched);
	Display *d = XOpenDisplay(NULL);
	int errorBase;
	if (d && XScreenSaverQueryExtension(d, &eventBase, &errorBase)) {
		XScreenSaverSelectInput(d, DefaultRootWindow(d), ScreenSaverNotifyMask);
		XFlush(d);
		watched = hwnd;
		watching = 1;
		pthread_create(&watcher, NULL, watch, d);
	} else if (d) {
		XCloseDisplay(d);
	}
	return 1;
}
