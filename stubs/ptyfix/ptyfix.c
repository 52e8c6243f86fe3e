/* Stand-in for a real serial port's modem lines (a pseudo-terminal has none): an LD_PRELOAD
 * library for Mono. Mono's SerialPort.Open sets RTS/DTR with modem-line ioctls, which fail on a
 * pty with ENOTTY ("Inappropriate ioctl for device"). When such an ioctl fails that way on a pty,
 * this library answers it from a per-process copy of the lines instead, so the port opens.
 * Build: ./build.sh (gives libptyfix.so); use: LD_PRELOAD=/path/libptyfix.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <linux/serial.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

/* Unix98 pty slaves (/dev/pts/N) have majors 136-143; the master (/dev/ptmx) is 5:2. */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
    {
        return 0;
    }
    unsigned int major_number = major(st.st_rdev);
    return (major_number >= 136 && major_number <= 143) || (major_number == 5 && minor(st.st_rdev) == 2);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }

    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    int result = real_ioctl(fd, request, arg);
    if (result == 0 || errno != ENOTTY || !is_pty(fd))
    {
        return result;
    }

    switch (request)
    {
        case TIOCMGET:
            *(int *)arg = modem_lines;
            break;
        case TIOCMSET:
            modem_lines = *(int *)arg;
            break;
        case TIOCMBIS:
            modem_lines |= *(int *)arg;
            break;
        case TIOCMBIC:
            modem_lines &= ~*(int *)arg;
            break;
        case TIOCGSERIAL:
            memset(arg, 0, sizeof(struct serial_struct));
            break;
        case TIOCSSERIAL:
        case TIOCSBRK:
        case TIOCCBRK:
            break;
        default:
            return result;
    }
    errno = 0;
    return 0;
}
