/* Stand-in for a serial cable's modem lines: Mono's SerialPort sets DTR/RTS with ioctls that a pty
 * (the socat pair that stands in for the cable) refuses with ENOTTY. Loaded with LD_PRELOAD, this
 * answers success to those four requests when the real call fails that way (TIOCMGET reads 0). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *argp;
    int result;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argp);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argp = 0;
        result = 0;
    }
    return result;
}
