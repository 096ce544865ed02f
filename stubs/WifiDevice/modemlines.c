/*
 * Part of the WIFI module stand-in. A pseudo-terminal has no modem lines, and Mono's SerialPort
 * will not open a port whose DTR and RTS it cannot set. Loaded with LD_PRELOAD into the process
 * that opens the port, this answers the modem-line requests on a terminal that has none, keeping
 * the lines' state in the process as a serial port would keep it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd))
    {
        switch (request)
        {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        }
        errno = ENOTTY;
    }
    return result;
}
