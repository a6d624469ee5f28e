#!/usr/bin/env bash
# Builds the modem-line stand-in and runs the tests under Xvfb with it preloaded.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$top/build"
gcc -shared -fPIC -o "$top/build/libmodemlines.so" "$top/stubs/modemlines.c" -ldl
LD_PRELOAD="$top/build/libmodemlines.so" xvfb-run -a dotnet test "$top/tests" --blame-hang-timeout 5m "$@"
