/*
 * Stand-in for the cable's modem control lines (DTR, RTS) when the radio stand-in sits on a
 * pseudo-terminal: preloaded with LD_PRELOAD, it lets the modem-line ioctls TIOCMGET, TIOCMBIS
 * and TIOCMBIC succeed on a pseudo-terminal, where Linux refuses them and Mono's SerialPort.Open
 * would fail. Every other call goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    void *arg;
    __builtin_va_list ap;
    const char *name;
    int result;

    __builtin_va_start(ap, request);
    arg = __builtin_va_arg(ap, void *);
    __builtin_va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC)) {
        name = ttyname(fd);
        if (name != NULL && strncmp(name, "/dev/pts/", 9) == 0) {
            if (request == TIOCMGET)
                *(int *)arg = 0;
            result = 0;
        }
    }
    return result;
}
