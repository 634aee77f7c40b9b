#!/bin/sh
# Starts the module's stand-in on a pseudo-terminal linked to /tmp/iwt323 (arguments after the
# script set its starting settings, such as ssid=HomeNet), then the program with the serial
# line's stand-in preloaded. Type /tmp/iwt323 as the port name.
cd "$(dirname "$0")/.." || exit 1
gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl || exit 1
python3 stubs/iwt323_module.py /tmp/iwt323 "$@" &
trap 'kill $!' EXIT
LD_PRELOAD=$PWD/stubs/ptyioctl.so mono src/bin/Debug/net48/IWT323Tool.exe
