#!/bin/sh
# Starts CALNEDOR for a user, on the display in $DISPLAY: builds the program, starts the printer
# stand-in when no printer is installed (stubs/start-printer.sh), starts the NWS device stand-in on
# the pty that the shipped CALNEDOR.p03 names (/tmp/calnedor/vcom0, stubs/start-device.sh), runs the
# program under Mono from its build folder, and stops the device stand-in when the program ends.
set -e
cd "$(dirname "$0")"
dotnet build CALNEDOR/CALNEDOR.csproj -nologo -v q
stubs/start-printer.sh >/dev/null || echo "start.sh: no printer (printing needs stubs/start-printer.sh as root)" >&2
eval "$(stubs/start-device.sh | grep -E '^(LD_PRELOAD|PIDFILE)=')"
trap 'kill $(cat "$PIDFILE") 2>/dev/null' EXIT
cd CALNEDOR/bin/Debug/net48
LD_PRELOAD=$LD_PRELOAD MONO_IOMAP=all mono CALNEDOR.exe
