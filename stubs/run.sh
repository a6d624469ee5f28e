#!/usr/bin/env bash
# Starts the configurator against the device stand-in. In a working folder
# (the first argument, ./work by default) socat puts stubs/Device behind the
# pseudo-terminal com4, anew for every opening of the port; the program runs
# in that folder with stubs/modemlines.c preloaded. The device keeps its
# EEPROM in eeprom.bin and reads its state from state.txt there, and logs
# to device.log.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "${1:-$top/work}" "$top/build"
cd "${1:-$top/work}"
gcc -shared -fPIC -o "$top/build/libmodemlines.so" "$top/stubs/modemlines.c" -ldl
dotnet build "$top/stubs/Device" -o "$top/build/device" -v q -nologo
dotnet build "$top/src" -o "$top/build/app" -v q -nologo
setsid bash -c "while true; do socat PTY,link=com4,raw,echo=0,wait-slave EXEC:'mono $top/build/device/Device.exe eeprom.bin state.txt' 2>> device.log; done" &
loop=$!
trap 'kill -- -$loop' EXIT
LD_PRELOAD="$top/build/libmodemlines.so" mono "$top/build/app/WindowsApplication1.exe"
