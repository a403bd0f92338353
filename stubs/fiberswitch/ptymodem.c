/*
 * Part of the fiber switch stand-in (stubs/fiberswitch): modem lines for pseudo-terminals.
 * Mono's SerialPort.Open sets DTR and RTS with TIOCMGET/TIOCMSET, which a pseudo-terminal
 * refuses (ENOTTY), so the program could not open the pseudo-terminal fiberswitch.py serves.
 * Preloaded into the program (LD_PRELOAD=<output>/Libraries/libptymodem.so), this answers the
 * modem-line requests a terminal refuses from a per-descriptor copy of the lines (CTS, DSR and
 * CD always on). Every other request, and every device that has modem lines, is untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define MAX_FD 4096

static int g_lines[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == 0 || errno != ENOTTY || fd < 0 || fd >= MAX_FD || !arg || !isatty(fd)) return r;
    int *bits = (int *)arg, fixed = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    switch (request) {
    case TIOCMGET: *bits = g_lines[fd] | fixed; return 0;
    case TIOCMSET: g_lines[fd] = *bits & (TIOCM_DTR | TIOCM_RTS); return 0;
    case TIOCMBIS: g_lines[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS); return 0;
    case TIOCMBIC: g_lines[fd] &= ~*bits; return 0;
    default: errno = ENOTTY; return r;
    }
}
