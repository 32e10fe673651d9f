#!/bin/bash
# Builds the solution, starts the FM42xx device stand-in on /dev/ttyUSB42, then the program.
# Without a display, the program runs on a new Xvfb display :99.
set -e
cd "$(dirname "$0")"
dotnet build FM42XXConfigurator.slnx -nologo -v q
bash stubs/FM42XXDevice/start.sh /dev/ttyUSB42
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x1024x24 &
    export DISPLAY=:99
fi
cd FM42XXConfigurator/bin/Debug/net48
LD_PRELOAD="$OLDPWD/stubs/FM42XXDevice/bin/ptyshim.so" exec mono FM42XXConfigurator.exe
