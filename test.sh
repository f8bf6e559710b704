#!/usr/bin/env bash
# Builds every part and runs all the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BrateTro.slnx -c Debug -nologo -v q
export MONO_IOMAP=all LANG=zh_CN.UTF-8
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
cd tests/bin/Debug/net48
xvfb-run -a mono "$runner" Tests.dll "$@"
