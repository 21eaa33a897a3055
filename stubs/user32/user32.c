/*
 * Stand-in for the Windows user interface library (user32.dll) on Linux, built into libuser32.so
 * beside the client. Mono's WinForms keeps its windows, focus and messages to itself, out of reach
 * of native calls: GetFocus knows no focused native window, SetFocus and ShowWindow change nothing
 * (no previous state to report), SetForegroundWindow leaves the order to the window manager and
 * succeeds, SendMessage is not handled (0), GetDpiForWindow answers the standard 96 DPI, and DestroyIcon
 * succeeds with nothing to free (Mono's icon handles belong to its drawing library).
 */
void *GetFocus(void) { return 0; }
void *SetFocus(void *hwnd) { return 0; }
int ShowWindow(void *hwnd, int cmd) { return 0; }
int SetForegroundWindow(void *hwnd) { return 1; }
void *SendMessage(void *hwnd, unsigned msg, void *wparam, void *lparam) { return 0; }
unsigned GetDpiForWindow(void *hwnd) { return 96; }
int DestroyIcon(void *hicon) { return 1; }
