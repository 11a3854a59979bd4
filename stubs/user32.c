/* Stand-in for Windows' user32.dll: keeps this process's windows in memory.
   Strings are UTF-16; a handle is the window's number, counted from 1. Entry points keep
   the names that User32.cs declares, as .NET on Linux adds no W suffix. */
#define _GNU_SOURCE
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t wchar;
typedef int (*EnumProc)(intptr_t hWnd, intptr_t lParam);

struct Window { wchar *className, *text; pid_t thread; int zoomed; };
static struct Window windows[256];
static intptr_t count;

static int length(const wchar *s)
{
    int n = 0;
    while (s[n]) n++;
    return n;
}

static wchar *copy(const wchar *s)
{
    size_t size = (length(s) + 1) * sizeof(wchar);
    return memcpy(malloc(size), s, size);
}

static int copyOut(const wchar *s, wchar *buffer, int maxCount)
{
    int n = length(s);
    if (n > maxCount - 1) n = maxCount - 1;
    memcpy(buffer, s, n * sizeof(wchar));
    buffer[n] = 0;
    return n;
}

/* The window that hWnd names, or NULL with the last error set. */
static struct Window *find(intptr_t hWnd)
{
    if (hWnd >= 1 && hWnd <= count) return &windows[hWnd - 1];
    errno = 1400; /* ERROR_INVALID_WINDOW_HANDLE */
    return NULL;
}

intptr_t CreateWindowExW(uint32_t exStyle, const wchar *className, const wchar *windowName)
{
    windows[count].className = copy(className);
    windows[count].text = copy(windowName);
    windows[count].thread = gettid();
    return ++count;
}

int IsZoomed(intptr_t hWnd)
{
    struct Window *window = find(hWnd);
    return window ? window->zoomed : 0;
}

int ShowWindow(intptr_t hWnd, int nCmdShow)
{
    struct Window *window = find(hWnd);
    if (window && nCmdShow == 3) window->zoomed = 1;
    return window != NULL;
}

int GetWindowTextLength(intptr_t hWnd)
{
    struct Window *window = find(hWnd);
    return window ? length(window->text) : 0;
}

int GetWindowText(intptr_t hWnd, wchar *text, int maxCount)
{
    struct Window *window = find(hWnd);
    return window ? copyOut(window->text, text, maxCount) : 0;
}

int SetWindowText(intptr_t hWnd, const wchar *text)
{
    struct Window *window = find(hWnd);
    if (!window) return 0;
    free(window->text);
    window->text = copy(text);
    return 1;
}

int GetClassName(intptr_t hWnd, wchar *className, int maxCount)
{
    struct Window *window = find(hWnd);
    return window ? copyOut(window->className, className, maxCount) : 0;
}

int EnumThreadWindows(uint32_t threadId, EnumProc callback, intptr_t lParam)
{
    for (intptr_t i = 0; i < count; i++)
    {
        if (windows[i].thread == (pid_t)threadId && !callback(i + 1, lParam)) return 0;
    }
    return 1;
}
