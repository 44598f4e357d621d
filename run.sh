#!/usr/bin/env bash
# Starts SCAN under Mono: builds it, lays the device folders at the program's fixed
# paths (copying the shipped in/ files only where they are missing), then runs it. Each line typed
# here is one barcode read.
set -e
here=$(cd "$(dirname "$0")" && pwd)
device=/FlashDisk/BT_FILES/drv1/HT_WeightDataToPrint
mkdir -p "$device/in" "$device/out" "$device/log"
for f in "$here"/src/SCAN/in/*.csv; do [ -e "$device/in/${f##*/}" ] || cp "$f" "$device/in/"; done
dotnet build -v q --nologo "$here/src/SCAN/SCAN.csproj" >&2
MONO_IOMAP=all exec mono "$here/src/SCAN/bin/Debug/net48/SCAN.exe"
