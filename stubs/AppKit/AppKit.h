/* Stand-in for macOS's AppKit, on GNUstep's Foundation: only what NativeMacPlugin.m calls. */
#import <Foundation/Foundation.h>

@interface NSWindow : NSObject
{
    NSString *_title;
    BOOL _zoomed;
}
- (NSString *)title;
- (void)setTitle:(NSString *)title;
- (BOOL)isZoomed;
- (void)zoom:(id)sender;
@end

@interface NSApplication : NSObject
{
@public
    NSWindow *_mainWindow;
}
- (NSWindow *)mainWindow;
@end

extern NSApplication *NSApp;
