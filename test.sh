#!/bin/bash
# Builds everything and runs every test (under Xvfb, with the pty preload library of stubs/).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/preload.so stubs/preload.c -ldl
export LD_PRELOAD="$PWD/stubs/preload.so" MONO_IOMAP=all
xvfb-run -a dotnet test tests/Tests.csproj "$@"
