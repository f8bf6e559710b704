#!/usr/bin/env bash
# Builds every part and runs all the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BrateTro.slnx -c Debug -nologo -v q
export MONO_IOMAP=all LANG=zh_CN.UTF-8
export LD_LIBRARY_PATH="$PWD/BrateTro/bin/Debug/net48${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
cd tests/bin/Debug/net48
# The runner sits beside the tests, so the program's folder (Application.StartupPath) is this one.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/* .
xvfb-run -a mono xunit.console.exe Tests.dll "$@"
