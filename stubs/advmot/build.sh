#!/bin/bash
# Builds the card driver stand-in libADVMOT.so (Mono loads it for DllImport("ADVMOT.dll")) into the folder $1,
# with its data file of simulated cards beside it.
set -e
cd "$(dirname "$0")"
out="${1:?usage: build.sh OUTPUT_FOLDER}"
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -Wno-format-truncation -fvisibility=hidden -o "$out/libADVMOT.so" advmot.c -lm -lpthread -ldl
cp advmot-cards.txt "$out/advmot-cards.txt"
