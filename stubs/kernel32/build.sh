#!/bin/bash
# Builds the INI profile functions stand-in libkernel32.so (Mono loads it for DllImport("kernel32")) into the folder $1.
set -e
cd "$(dirname "$0")"
out="${1:?usage: build.sh OUTPUT_FOLDER}"
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -Wno-format-truncation -fvisibility=hidden -o "$out/libkernel32.so" kernel32.c
