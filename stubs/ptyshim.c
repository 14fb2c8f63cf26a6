/*
 * Stand-in helper for the serial port hardware, loaded with LD_PRELOAD under Mono.
 * Mono's SerialPort.Open always sets the DTR and RTS lines (TIOCMBIS/TIOCMBIC, or TIOCMGET then
 * TIOCMSET, as the build has it), which a pseudo-terminal such as the phone stand-in's
 * (stubs/phone.py) refuses with ENOTTY. Those modem-line requests are answered with success
 * (no line set) when the real call fails that way; every other ioctl goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ret = real_ioctl(fd, request, arg);
    if (ret < 0 && errno == ENOTTY && (request == TIOCMBIS || request == TIOCMBIC ||
                                       request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}
