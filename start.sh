#!/usr/bin/env bash
# Builds and starts the program under Mono, in Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BrateTro/BrateTro.csproj -nologo -v q
cd BrateTro/bin/Debug/net48
export MONO_IOMAP=all LANG=zh_CN.UTF-8
if [ -n "${DISPLAY:-}" ]; then exec mono BrateTro.exe; else exec xvfb-run -a mono BrateTro.exe; fi
