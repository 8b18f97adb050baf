#!/bin/bash
# Builds everything and runs every test (under Xvfb, with the pty preload library of stubs/).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/preload.so stubs/preload.c -ldl
export LD_PRELOAD="$PWD/stubs/preload.so" MONO_IOMAP=all
status=0
xvfb-run -a dotnet test tests/Tests.csproj "$@" || status=$?
pkill -P 1 -f "socat pty,raw,echo=0,link=/tmp/elrivio-ptys-" || true   # the tests' pty pairs, orphaned when the test host ends (tests/StandIn.cs)
exit $status
