#!/usr/bin/env bash
# Installs what a fresh machine lacks, builds SCAN and runs its tests through Mono, under Xvfb
# where no X display is set. The tests lay their own device files under /FlashDisk.
set -e
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-sqlite4.0-cil xvfb xauth"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages; }
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    dotnet test tests/SCAN.Tests
else
    xvfb-run -a dotnet test tests/SCAN.Tests
fi
