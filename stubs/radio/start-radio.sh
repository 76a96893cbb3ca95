#!/bin/sh
# Starts the radio stand-in (radio, built beside the program) behind socat on a pseudo-terminal
# linked at LINK, so that SerialPort.GetPortNames lists it. Runs until it is stopped.
# Usage: start-radio.sh [LINK [MEMORY_FILE]]   (defaults: /dev/ttyUSB0, radio.mem beside radio)
dir=$(cd "$(dirname "$0")/../../bin" && pwd)
exec socat PTY,link="${1:-/dev/ttyUSB0}",raw,echo=0 EXEC:"$dir/radio ${2:-$dir/radio.mem}"
