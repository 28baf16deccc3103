#!/usr/bin/env bash
# Stand-in for plugging in the bridge board: runs a command with an emulated
# board (bridge.py behind a socat pty linked at /dev/ttyUSB0) and with the
# ptyfix.so LD_PRELOAD that lets Mono's SerialPort open that pty.
#
# Usage: stubs/device/with-device.sh <command...>
#   e.g. stubs/device/with-device.sh mono path/to/Tool.exe
# Env:   DEVICE_PORT  port link to create (default /dev/ttyUSB0)
# Exits with the command's exit status; socat is stopped on exit.
set -u

if [ "$#" -eq 0 ]; then
    echo "usage: $0 <command...>" >&2
    exit 2
fi

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd -P)"
PORT="${DEVICE_PORT:-/dev/ttyUSB0}"
OBJ="$HERE/obj"
SO="$OBJ/ptyfix.so"
SRC="$HERE/ptyfix.c"
BRIDGE="$HERE/bridge.py"

# Build the preload library if missing or older than its source.
if [ ! -f "$SO" ] || [ "$SRC" -nt "$SO" ]; then
    mkdir -p "$OBJ" || exit 2
    gcc -shared -fPIC -O2 -Wall -o "$SO" "$SRC" -ldl || exit 2
fi

# A leftover link from an earlier run would make the wait below pass too early.
if [ -L "$PORT" ]; then
    rm -f "$PORT"
fi

socat "pty,link=$PORT,raw,echo=0" EXEC:"python3 -u $BRIDGE" &
SOCAT_PID=$!
trap 'kill $SOCAT_PID 2>/dev/null; wait $SOCAT_PID 2>/dev/null; rm -f "$PORT"' EXIT

# Wait (up to ~5 s) for socat to create the port link.
for _ in $(seq 1 50); do
    [ -e "$PORT" ] && break
    if ! kill -0 "$SOCAT_PID" 2>/dev/null; then
        echo "with-device: socat exited before creating $PORT" >&2
        exit 2
    fi
    sleep 0.1
done
if [ ! -e "$PORT" ]; then
    echo "with-device: $PORT did not appear within 5 s" >&2
    exit 2
fi

export LD_PRELOAD="$SO${LD_PRELOAD:+:$LD_PRELOAD}"
export MONO_IOMAP=all

"$@"
exit $?
