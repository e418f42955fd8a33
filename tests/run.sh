#!/usr/bin/env bash
# Builds the library and its tests and runs the tests under Mono; with no display set, it starts
# Xvfb and the icewm window manager first (Mono raises Activated only through a window manager).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  Xvfb $DISPLAY -screen 0 1024x768x24 &
  for i in $(seq 50); do xprop -root >/dev/null 2>&1 && break; sleep 0.2; done
  icewm &
  trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
  for i in $(seq 50); do xprop -root _NET_SUPPORTING_WM_CHECK | grep -q window && break; sleep 0.2; done
fi
PACKAGES=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/Telviro_WinFormsCore_2_CS.Tests.dll -noshadow
