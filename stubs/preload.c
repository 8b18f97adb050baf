/* Stand-in for a serial driver's modem lines: lets Mono's SerialPort open a pseudo-terminal.
 * On a pty the modem-control ioctls fail with ENOTTY and tcsetattr fails with EINVAL for 7 data bits
 * or a parity (a pty keeps CS8); those two cases report success, everything else is passed through.
 * Build: gcc -shared -fPIC -o preload.so preload.c -ldl; use: LD_PRELOAD=/path/preload.so mono ... */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return r;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    if (!real) real = dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, action, t);
    if (r == -1 && errno == EINVAL && ((t->c_cflag & CSIZE) != CS8 || (t->c_cflag & PARENB)))
    {
        struct termios c = *t;
        c.c_cflag = (c.c_cflag & ~(CSIZE | PARENB)) | CS8;
        real(fd, action, &c);
        return 0;
    }
    return r;
}
