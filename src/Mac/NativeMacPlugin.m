// Native half of Mac.MainWindow: each function works on the application's main window.
#import <AppKit/AppKit.h>
#include <stdio.h>

void MaximizeMainWindow(void)
{
    NSWindow *window = [NSApp mainWindow];
    if (![window isZoomed])
    {
        [window zoom:nil];
    }
}

void SetMainWindowTitle(const char *title)
{
    [[NSApp mainWindow] setTitle:[NSString stringWithUTF8String:title]];
}

// The title's length in UTF-8 bytes; 0 without a main window or title.
uint32_t GetMainWindowTitleLength(void)
{
    return (uint32_t)[[[NSApp mainWindow] title] lengthOfBytesUsingEncoding:NSUTF8StringEncoding];
}

// Copies the UTF-8 title, 0-terminated, into at most bufferLength bytes.
void GetMainWindowTitle(char *buffer, uint32_t bufferLength)
{
    snprintf(buffer, bufferLength, "%s", [[[NSApp mainWindow] title] UTF8String]);
}
