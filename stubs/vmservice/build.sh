#!/bin/bash
# Installs the stand-ins of cmd.exe, net.exe and the virtual motion card service (AdvVirtualMotionCardSvc.exe with its
# AdvVMCard.dll) into the folder $1, beside libADVMOT.so and its advmot-cards.txt. The programs ask for the service in
# Environment.SystemDirectory, which is empty under Mono, so "\AdvVirtualMotionCardSvc.exe" is the root folder: the two
# service files are linked there too when it is writable.
set -e
cd "$(dirname "$0")"
out="${1:?usage: build.sh OUTPUT_FOLDER}"
mkdir -p "$out"
install -m 755 cmd.exe AdvVirtualMotionCardSvc net "$out/"
ln -sf AdvVirtualMotionCardSvc "$out/AdvVirtualMotionCardSvc.exe"
ln -sf net "$out/net.exe"
: > "$out/AdvVMCard.dll"
if [ -w / ]; then
    ln -sf "$(cd "$out" && pwd)/AdvVirtualMotionCardSvc.exe" /AdvVirtualMotionCardSvc.exe
    ln -sf "$(cd "$out" && pwd)/AdvVMCard.dll" /AdvVMCard.dll
fi
