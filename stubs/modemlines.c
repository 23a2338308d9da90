/*
 * Stand-in for the modem control lines (RTS, DTR) of a real serial cable.
 * A pseudo-terminal has none, so SerialPort's DtrEnable/RtsEnable fail with
 * "Inappropriate ioctl for device". Preloaded (LD_PRELOAD=./libmodemlines.so),
 * this ioctl passes every call to the real one, and where TIOCMGET, TIOCMSET,
 * TIOCMBIS or TIOCMBIC fail with ENOTTY or EINVAL it answers success instead
 * (TIOCMGET gives 0).
 * Build: gcc -shared -fPIC -o libmodemlines.so stubs/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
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

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, argument);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && argument != NULL)
            *(int *)argument = 0;
        return 0;
    }
    return result;
}
