/*
 * ptyshim.c: LD_PRELOAD shim for running CALNEDOR against the device stand-in on a pseudo-terminal
 * (no serial hardware here). Mono 6.8's SerialPort.Open always sets the modem lines through
 * TIOCMGET/TIOCMSET, which a pty refuses with ENOTTY ("Inappropriate ioctl for device"), so Open
 * fails on the socat link. On ENOTTY this shim answers those modem-line calls as a plain serial
 * port would; every other ioctl goes through untouched.
 *
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl   (stubs/start-device.sh does this)
 * Use:   LD_PRELOAD=/path/to/libptyshim.so MONO_IOMAP=all mono CALNEDOR.exe
 * Load it only for runs against a stand-in.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
int ioctl(int fd, unsigned long req, ...) {
  static int (*real)(int, unsigned long, ...) = 0;
  if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
  va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
  int r = real(fd, req, arg);
  if (r == -1 && errno == ENOTTY &&
      (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
    if (req == TIOCMGET && arg) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    errno = 0; return 0;
  }
  return r;
}
