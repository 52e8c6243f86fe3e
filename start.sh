#!/usr/bin/env bash
# Builds and starts DorneLin Config under Mono (on $DISPLAY; under Xvfb when none is set).
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/ptyfix/build.sh
dotnet build -v q -nologo DorneLinConfig/DorneLinConfig.csproj >/dev/null
export MONO_IOMAP=all
export LD_PRELOAD="$PWD/stubs/ptyfix/libptyfix.so"
exe=DorneLinConfig/bin/Debug/net48/DorneLinConfig.exe
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe"; fi
exec mono "$exe"
