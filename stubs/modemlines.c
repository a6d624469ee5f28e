/* Stand-in for a serial port's modem lines: an LD_PRELOAD library.
   A pseudo-terminal has no modem lines and refuses TIOCMGET, TIOCMSET,
   TIOCMBIS and TIOCMBIC, so Mono can't open it as a serial port. Where the
   real ioctl refuses one of these, this answers success: DTR and RTS are
   kept per descriptor, CTS, DSR and CD read as set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
   static int (*real_ioctl)(int, unsigned long, ...);
   va_list ap;
   int *arg, result;

   va_start(ap, request);
   arg = va_arg(ap, int *);
   va_end(ap);
   if (!real_ioctl)
      real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
   result = real_ioctl(fd, request, arg);
   if (result == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024)
      return result;
   switch (request)
   {
      case TIOCMGET:
         *arg = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
         return 0;
      case TIOCMSET:
         lines[fd] = *arg & (TIOCM_DTR | TIOCM_RTS);
         return 0;
      case TIOCMBIS:
         lines[fd] |= *arg & (TIOCM_DTR | TIOCM_RTS);
         return 0;
      case TIOCMBIC:
         lines[fd] &= ~*arg;
         return 0;
   }
   return result;
}
