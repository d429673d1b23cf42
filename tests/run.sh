#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with Mono under Xvfb.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PrinterManager.Tests -c Release -nologo
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export MONO_IOMAP=all
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/PrinterManager.Tests/bin/Release/net48/PrinterManager.Tests.dll -parallel none -noshadow "$@"
