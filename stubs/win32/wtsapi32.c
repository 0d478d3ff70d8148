/* Stand-in for wtsapi32.dll (Windows Terminal Services API): the session-notification
 * registration that SessionChangeHandler makes for its window. There are no Windows sessions
 * here, so registering and unregistering succeed and no WM_WTSSESSION_CHANGE ever comes. */

int WTSRegisterSessionNotification(void *hwnd, unsigned flags)
{
	(void)flags;
	return hwnd != 0;
}

int WTSUnRegisterSessionNotification(void *hwnd)
{
	return hwnd != 0;
}
