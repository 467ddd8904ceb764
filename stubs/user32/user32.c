/*
 * Stand-in for the Windows user32.dll on Linux (Mono maps user32.dll here through dllmap):
 * answers the calls DRARODOR.Win32, TimePicker and FlashWindow make. The windows are X11 windows that Mono
 * draws itself, so these calls change nothing and report success.
 * Build: cc -shared -fPIC -o bin/libuser32.so stubs/user32/user32.c
 */

typedef struct
{
    int x;
    int y;
} POINT;

/* Window position, size and Z order: nothing to do, reports success. */
int SetWindowPos(void *hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags)
{
    return 1;
}

/* Show/hide animation: the window is shown by Mono without animation, reports success. */
int AnimateWindow(void *hWnd, int time, int flags)
{
    return 1;
}

/* Caret position: there is no system caret, so the client origin is reported. */
int GetCaretPos(POINT *point)
{
    if (point == 0)
        return 0;
    point->x = 0;
    point->y = 0;
    return 1;
}

/* Taskbar flashing: there is no taskbar, so nothing flashes; reports that the window was not active. */
int FlashWindowEx(void *info)
{
    return 0;
}
