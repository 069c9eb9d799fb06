#!/usr/bin/env bash
# Stands in for the serial bus with DSP units on it: socat makes a pty pair whose near end is
# linked as /dev/ttyUSB0 (PORT=... picks another), the unit stand-in (DspUnit.cs) answers on the
# far end, and the program runs under Mono with the pty shim (ptyshim.c) preloaded.
# Usage: stubs/run.sh [MODEL[@ADDR] ...]    (default: one DA3024A)
set -euo pipefail
cd "$(dirname "$0")/.."
port=${PORT:-/dev/ttyUSB0}
tmp=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$tmp"' EXIT
gcc -shared -fPIC -o "$tmp/ptyshim.so" stubs/ptyshim.c -ldl
mcs -nologo -out:"$tmp/DspUnit.exe" -r:System.Data stubs/DspUnit.cs \
    AppClient/src/DevOperate/DataFrame.cs AppClient/src/DevOperate/FrameTypes.cs
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$tmp/unit" &
while [ ! -e "$tmp/unit" ] || [ ! -e "$port" ]; do sleep 0.1; done
mono "$tmp/DspUnit.exe" "$tmp/unit" "${@:-DA3024A}" &
cd AppClient/bin/Debug/net48
MONO_IOMAP=all LD_PRELOAD="$tmp/ptyshim.so" mono AppClient.exe
# Choosing the edition restarts the program (Application.Restart): the new process is waited for too.
while pgrep -f "$PWD/AppClient.exe" >/dev/null; do sleep 1; done
