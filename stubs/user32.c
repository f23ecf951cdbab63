/* Stand-in for user32.dll's ReleaseCapture and SendMessage, which WinBoxForm98 calls to let Windows
 * drag the window by its title. Windows' window manager and its move loop are not rebuilt here:
 * both calls only answer as Windows would, so a press on the title runs through. */

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
