/* Stand-in for Windows' kernel32.dll: the calling thread's id, as user32.c records it. */
#define _GNU_SOURCE
#include <stdint.h>
#include <unistd.h>

uint32_t GetCurrentThreadId(void)
{
    return gettid();
}
