#!/bin/bash
# The README's test command. Builds everything, starts the FM42xx device stand-in (and a port where
# nothing answers) in a temp folder, runs all tests with the stand-in's ptyshim.so preloaded (so
# that Mono can open the pseudo-terminals), then stops the stand-in.
set -e
cd "$(dirname "$0")/.."
dotnet build FM42XXConfigurator.slnx -nologo -v q
TMP="$(mktemp -d)"
export FM42XX_PORT="$TMP/ttyFM42XX" FM42XX_SILENT_PORT="$TMP/ttySilent" FM42XX_FILES="$TMP/files"
bash stubs/FM42XXDevice/start.sh "$FM42XX_PORT" "$FM42XX_FILES" >/dev/null
socat pty,raw,echo=0,link="$FM42XX_SILENT_PORT" pty,raw,echo=0 &
SILENT=$!
trap 'kill "$(cat stubs/FM42XXDevice/bin/ttyFM42XX.pid)" $SILENT; rm -rf "$TMP"' EXIT
for i in $(seq 50); do [ -e "$FM42XX_SILENT_PORT" ] && break; sleep 0.1; done
LD_PRELOAD="$PWD/stubs/FM42XXDevice/bin/ptyshim.so" xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test FM42XXConfigurator.slnx --no-build
