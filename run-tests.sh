#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono, headless.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Fenvevo.sln -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" bin/Fenvevo.Tests.dll -parallel none "$@"
