/*
 * Stands in for the serial hardware's modem lines (DTR, RTS, DSR, CTS, CD).
 * A pseudo-terminal has none, so Mono's SerialPort.Open fails on a socat pty with
 * "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this makes the modem-line
 * ioctls succeed on a pty: setting lines does nothing, reading them reports DSR, CTS and CD.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY)
    {
        if (req == TIOCMBIS || req == TIOCMBIC || req == TIOCMSET)
            return 0;
        if (req == TIOCMGET)
        {
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
            return 0;
        }
    }
    return r;
}
