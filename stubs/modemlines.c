/*
 * Stand-in for the modem lines of a real serial port, loaded with LD_PRELOAD. A pseudo-terminal
 * (stubs/device.py) has no RTS/DTR lines, so Mono's SerialPort.Open fails on it with "Inappropriate
 * ioctl for device". Where the real ioctl fails with ENOTTY for TIOCMGET, TIOCMSET, TIOCMBIS or
 * TIOCMBIC, this one answers success (TIOCMGET reads no line set); every other call is unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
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
    void *arg;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        return 0;
    }
    return result;
}
