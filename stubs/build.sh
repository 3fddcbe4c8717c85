#!/bin/sh
# Builds the stand-ins for kernel32 and user32 next to this script.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c
gcc -shared -fPIC -O2 -o libuser32.so user32.c
