/* Stand-in for the modem lines of a real serial port, loaded with LD_PRELOAD into the program.
 * A pseudo-terminal has no modem lines and refuses their ioctls with ENOTTY, which makes Mono's
 * SerialPort.Open fail; here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC are answered from one
 * remembered set of lines where the real ioctl refuses them. Every other call is left as it is. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list arguments;
    void *argument;
    int result;

    va_start(arguments, request);
    argument = va_arg(arguments, void *);
    va_end(arguments);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, argument);
    if (result != -1 || errno != ENOTTY)
        return result;

    switch (request) {
    case TIOCMGET: *(int *)argument = lines; return 0;
    case TIOCMSET: lines = *(int *)argument; return 0;
    case TIOCMBIS: lines |= *(int *)argument; return 0;
    case TIOCMBIC: lines &= ~*(int *)argument; return 0;
    }
    return result;
}
