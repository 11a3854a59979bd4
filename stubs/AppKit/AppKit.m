/* Stand-in for macOS's AppKit (see AppKit.h); the last two calls take the editor's part. */
#import "AppKit.h"

NSApplication *NSApp;

@implementation NSWindow
- (NSString *)title
{
    return _title;
}

- (void)setTitle:(NSString *)title
{
    [_title autorelease];
    _title = [title copy];
}

- (BOOL)isZoomed
{
    return _zoomed;
}

- (void)zoom:(id)sender
{
    _zoomed = !_zoomed;
}
@end

@implementation NSApplication
- (NSWindow *)mainWindow
{
    return _mainWindow;
}
@end

/* The editor opens its main window; its autorelease pool stays open, as its run loop's does. */
void OpenMainWindow(const char *title)
{
    [[NSAutoreleasePool alloc] init];
    NSApp = [[NSApplication alloc] init];
    NSApp->_mainWindow = [[NSWindow alloc] init];
    [NSApp->_mainWindow setTitle:[NSString stringWithUTF8String:title]];
}

int IsMainWindowZoomed(void)
{
    return [[NSApp mainWindow] isZoomed];
}
