#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/DemoForm.Tests/DemoForm.Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/DemoForm.Tests/bin/Debug/DemoForm.Tests.dll -noappdomain
