/*
 * Stand-in helper for the relay's serial line on this machine (see README): Mono's SerialPort sets
 * and reads the modem lines (DTR, RTS) with ioctl, and a pty refuses those calls with ENOTTY, so
 * Open fails. Preloaded with LD_PRELOAD, this library answers the four modem-line calls with
 * success when the real call fails that way; every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/pty_modem.so stubs/pty_modem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
