#!/bin/sh
# start-device.sh: starts the device stand-in stubs/NwsDevice (it stands in for the NWS wireless
# temperature module and the field controllers; there is no hardware here) in the background, for a
# user or a test run.
#
#   stubs/start-device.sh [--rkc] [--link PATH] [--unit N] [--block N] [--fault F]...
#       Serial: socat makes a pty whose symlink is PATH (default ${RUN:-/tmp/calnedor}/vcom0) and
#       runs the device on its other end: Modbus RTU, or the RKC protocol with --rkc.
#   stubs/start-device.sh --tcp PORT [--unit N] [--fault F]...
#       Modbus TCP on 127.0.0.1:PORT; no socat.
#
#   --fault silent | badcrc | exception:N | delay:MS   (see stubs/NwsDevice/Program.cs)
#   --pidfile FILE   where to leave the PID (default PATH.pid, or $RUN/nwsdevice-PORT.pid with the
#                    port actually bound, so several `--tcp 0` devices can run side by side)
#
# It builds what is missing or older than its source: stubs/bin/libptyshim.so (gcc) and
# stubs/bin/NwsDevice/NwsDevice.exe (dotnet build). It returns once the device reads its line
# (serial) or listens (tcp), and prints, one per line:
#   LINK=PATH (serial) or PORT=PORT (tcp)
#   LD_PRELOAD=.../stubs/bin/libptyshim.so   (serial: the program needs it to open the pty)
#   PID=...   of socat (serial) or of the device (tcp); also written to the PID file
#   PIDFILE=...
# Stop: kill "$(cat PIDFILE)". Killing socat ends the device too (its stdin closes).
# The log (socat's and the device's stderr, or the TCP device's output) is the PID file with .log.
set -e

STUBS=$(cd "$(dirname "$0")" && pwd)
RUN=${RUN:-/tmp/calnedor}
MODE=rtu
LINK=
PORT=
PIDFILE=
ARGS=

while [ $# -gt 0 ]; do
	case "$1" in
		--rkc) MODE=rkc ;;
		--rtu) MODE=rtu ;;
		--tcp) MODE=tcp; PORT=$2; shift ;;
		--link) LINK=$2; shift ;;
		--pidfile) PIDFILE=$2; shift ;;
		--unit|--block|--fault) ARGS="$ARGS $1 $2"; shift ;;
		*) echo "start-device.sh: unknown argument $1" >&2; exit 2 ;;
	esac
	shift
done

mkdir -p "$STUBS/bin" "$RUN"

# The pty shim (stubs/ptyshim.c): lets Mono open a pty as a serial port
SHIM=$STUBS/bin/libptyshim.so
if [ ! -f "$SHIM" ] || [ "$STUBS/ptyshim.c" -nt "$SHIM" ]; then
	gcc -shared -fPIC -o "$SHIM" "$STUBS/ptyshim.c" -ldl
fi

# The device
EXE=$STUBS/bin/NwsDevice/NwsDevice.exe
if [ ! -f "$EXE" ] || [ -n "$(find "$STUBS/NwsDevice" -maxdepth 1 -name '*.cs*' -newer "$EXE")" ]; then
	dotnet build "$STUBS/NwsDevice/NwsDevice.csproj" -nologo -v q -o "$STUBS/bin/NwsDevice" >&2
fi

# wait_for FILE TEXT: up to 30 s for TEXT to show up in FILE while PID lives
wait_for() {
	i=0
	while ! grep -q "$2" "$1" 2>/dev/null; do
		if ! kill -0 "$PID" 2>/dev/null || [ $i -ge 300 ]; then
			echo "start-device.sh: the device did not start; see $1" >&2
			cat "$1" >&2
			kill "$PID" 2>/dev/null || true
			exit 1
		fi
		sleep 0.1
		i=$((i + 1))
	done
}

if [ "$MODE" = tcp ]; then
	LOG=${PIDFILE:-$RUN/nwsdevice-start-$$.pid}.log
	mono "$EXE" --tcp "$PORT" $ARGS >"$LOG" 2>&1 &
	PID=$!
	wait_for "$LOG" "listening on"
	PORT=$(sed -n 's/.*listening on 127\.0\.0\.1:\([0-9]*\).*/\1/p' "$LOG")
	if [ -z "$PIDFILE" ]; then
		# named after the real port, so that --tcp 0 runs side by side
		PIDFILE=$RUN/nwsdevice-$PORT.pid
		mv "$LOG" "$PIDFILE.log"
	fi
	echo $PID >"$PIDFILE"
	echo "PORT=$PORT"
else
	LINK=${LINK:-$RUN/vcom0}
	PIDFILE=${PIDFILE:-$LINK.pid}
	LOG=$PIDFILE.log
	rm -f "$LINK"
	socat pty,raw,echo=0,link="$LINK" EXEC:"\"mono $EXE --$MODE$ARGS\"" >"$LOG" 2>&1 &
	PID=$!
	echo $PID >"$PIDFILE"
	wait_for "$LOG" "NwsDevice ready"
	echo "LINK=$LINK"
	echo "LD_PRELOAD=$SHIM"
fi
echo "PID=$PID"
echo "PIDFILE=$PIDFILE"
echo "start-device.sh: stop with: kill \$(cat $PIDFILE)" >&2
