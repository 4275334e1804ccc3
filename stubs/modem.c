/* Stand-in for a serial port's modem lines, for stubs/radio.py's pseudo-terminal: Mono's SerialPort
   sets DTR and RTS through the modem ioctls, which a pseudo-terminal refuses. Loaded by LD_PRELOAD,
   it keeps the lines itself for TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, and hands every other
   ioctl to the real one. Build: gcc -shared -fPIC -o stubs/modem.so stubs/modem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
	va_list args;
	va_start(args, request);
	int *arg = va_arg(args, int *);
	va_end(args);
	switch (request)
	{
	case TIOCMGET:
		*arg = lines;
		return 0;
	case TIOCMSET:
		lines = *arg;
		return 0;
	case TIOCMBIS:
		lines |= *arg;
		return 0;
	case TIOCMBIC:
		lines &= ~*arg;
		return 0;
	}
	int (*real)(int, unsigned long, void *) = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	return real(fd, request, arg);
}
