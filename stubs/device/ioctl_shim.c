/*
 * Part of the T9560 device stand-in (stubs/device): an LD_PRELOAD shim for Mono's serial port on
 * a pseudo-terminal. Since Linux 5.13 the modem-line ioctls TIOCMGET and TIOCMSET answer ENOTTY
 * on a pty, and Mono 6.8 treats that as an error in SerialPort.Open. This ioctl() calls the real
 * one and, only when that fails with ENOTTY for TIOCMGET (no lines set) or TIOCMSET, succeeds.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY) {
        if (request == TIOCMGET) {
            *(int *)argument = 0;
            return 0;
        }
        if (request == TIOCMSET)
            return 0;
    }
    return result;
}
