/* Stand-in fix for the real serial adapter's modem lines: LD_PRELOAD library
 * that lets Mono's SerialPort.Open work on a pseudo-terminal (the socat pty
 * standing in for the bridge board's USB serial port). Ptys answer the
 * modem-line ioctls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY; when the
 * real call fails that way, this wrapper reports success instead (TIOCMGET
 * reports 0, i.e. no modem lines set).
 *
 * Build: gcc -shared -fPIC -O2 -o ptyfix.so ptyfix.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc, saved_errno;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl) {
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
        if (!real_ioctl) {
            errno = ENOSYS;
            return -1;
        }
    }

    saved_errno = errno;
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            if (arg)
                *(int *)arg = 0;
            errno = saved_errno;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            errno = saved_errno;
            return 0;
        default:
            break;
        }
    }
    return rc;
}
