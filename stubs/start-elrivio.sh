#!/bin/bash
# Start command: runs Elrivio with its devices played by the stand-ins of stubs/.
# Builds Elrivio, the stand-in host and the pty preload library; in Elrivio's working folder (001_Elrivio/run/Bin)
# makes three socat pty pairs named as the configured ports: COM1 (controller), COM2 (balance), COM3 (Zelio), with
# com1, com2, com3 linked to them (Config's defaults are lower case, FormLogin writes back upper case); serves their
# far ends (sim-com1..3) with ElrivioStubs.exe; runs Elrivio under mono (under xvfb-run when DISPLAY is unset) with
# stubs/ on PATH for notepad.exe; and stops the stand-ins and socat when Elrivio exits. Arguments go to Elrivio.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$root/001_Elrivio/run/Bin"
dotnet build "$root/001_Elrivio/Elrivio.csproj" -nologo -v q
dotnet build "$root/stubs/Stubs.csproj" -nologo -v q
gcc -shared -fPIC -o "$root/stubs/preload.so" "$root/stubs/preload.c" -ldl

cd "$bin"
pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; rm -f com1 com2 com3 COM1 COM2 COM3 sim-com1 sim-com2 sim-com3; }
trap stop EXIT
trap "exit 130" INT TERM
for i in 1 2 3; do
    rm -f "com$i" "COM$i" "sim-com$i"
    socat "pty,raw,echo=0,link=COM$i" "pty,raw,echo=0,link=sim-com$i" & pids+=($!)
done
for n in $(seq 100); do [ -e sim-com1 ] && [ -e sim-com2 ] && [ -e sim-com3 ] && break; sleep 0.05; done
for i in 1 2 3; do ln -s "COM$i" "com$i"; done
mono "$root/stubs/run/ElrivioStubs.exe" "$bin/sim-com1" "$bin/sim-com2" "$bin/sim-com3" & pids+=($!)

run=()
[ -z "$DISPLAY" ] && run=(xvfb-run -a)
status=0
PATH="$root/stubs:$PATH" MONO_IOMAP=all LD_PRELOAD="$root/stubs/preload.so" "${run[@]}" mono Elrivio.exe "$@" || status=$?
exit $status
