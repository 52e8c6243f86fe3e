#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, on a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/ptyfix/build.sh
export MONO_IOMAP=all
export LD_PRELOAD="$PWD/stubs/ptyfix/libptyfix.so"
# A run that hangs fails after 20 minutes, with what it printed, instead of holding CI.
timeout --kill-after=30s 20m xvfb-run -a dotnet test tests/DorneLinConfig.Tests --logger "console;verbosity=normal" "$@"
