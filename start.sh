#!/bin/sh
# Starts the program against the radio stand-in: builds it when needed, starts the stand-in on
# the pseudo-terminal LINK (default /dev/ttyUSB0), points Setting.ini's Port at it and runs the
# program with the modem-line library preloaded. The stand-in stops when the program ends.
cd "$(dirname "$0")"
link=${LINK:-/dev/ttyUSB0}
[ -f bin/BF_1901_FH.exe ] || xbuild AnaCPS.csproj >/dev/null || exit 1
stubs/radio/start-radio.sh "$link" & radio=$!
trap 'kill $radio' EXIT
while [ ! -e "$link" ] && kill -0 $radio 2>/dev/null; do sleep 0.1; done
[ -e "$link" ] || exit 1
ini=bin/Setting.ini
if grep -q '^Port=' "$ini" 2>/dev/null; then
    sed -i "s|^Port=.*|Port=$link|" "$ini"
else
    printf '[Config]\nPort=%s\n' "$link" >> "$ini"
fi
LD_PRELOAD="$PWD/bin/libmodemlines.so" mono bin/BF_1901_FH.exe
