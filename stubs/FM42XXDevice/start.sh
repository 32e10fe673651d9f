#!/bin/bash
# Starts the stand-in for the FM42xx device (not part of the product). It builds the LD_PRELOAD
# library ptyshim.so (with gcc) and the stand-in FM42XXDevice.exe, then starts socat in the
# background: socat joins the pseudo-terminal PORT to the stand-in's standard input and output.
# It prints the port name to choose in the program (or to give the tests as FM42XX_PORT).
#
# Usage: stubs/FM42XXDevice/start.sh [PORT [FILES [stand-in options]]]
#   PORT   the link to the pseudo-terminal, default /dev/ttyUSB42
#   FILES  the folder where the stand-in stores the files it receives, default /tmp/FM42XXDevice
#   stand-in options: --id N, --imei N, --code-version A.B.C, --modem-version A.B.C,
#                     --profile N (actual profile), --sensors ID,ID,ID (sensors found in RAM)
# The program and the tests need the library preloaded: LD_PRELOAD=stubs/FM42XXDevice/bin/ptyshim.so
# Stop: kill "$(cat stubs/FM42XXDevice/bin/<port name>.pid)"; the stand-in's log is bin/<port name>.log.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
PORT="${1:-/dev/ttyUSB42}"
FILES="${2:-${TMPDIR:-/tmp}/FM42XXDevice}"
shift $(( $# < 2 ? $# : 2 ))

mkdir -p "$HERE/bin"
gcc -shared -fPIC -o "$HERE/bin/ptyshim.so" "$HERE/ptyshim.c" -ldl
dotnet build "$HERE/FM42XXDevice.csproj" -nologo -v q >&2
EXE="$HERE/bin/Debug/net48/FM42XXDevice.exe"

NAME="$(basename "$PORT")"
[ -L "$PORT" ] && rm -f "$PORT"
# Commas separate socat's options, so those in the stand-in's command line are escaped (a comma
# given already escaped, as socat wants it, is taken as well).
ARGS="--files $FILES $*"
ARGS="${ARGS//\\,/,}"
nohup socat pty,raw,echo=0,link="$PORT" EXEC:"mono $EXE ${ARGS//,/\\,}" >"$HERE/bin/$NAME.log" 2>&1 &
echo $! >"$HERE/bin/$NAME.pid"
for i in $(seq 50); do [ -e "$PORT" ] && break; sleep 0.1; done
[ -e "$PORT" ] || { cat "$HERE/bin/$NAME.log" >&2; exit 1; }
echo "$PORT"
