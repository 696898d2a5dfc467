#!/usr/bin/env bash
# Builds the library, the stand-in tool and the tests, then runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q examples/Example/Example.csproj
dotnet build -nologo -v q tests/Tests.csproj
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
cd tests/bin/Debug/net48
status=0
xvfb-run -a mono "$runner" Tests.dll -parallel none -noshadow > xunit.out 2>&1 || status=$?
cat xunit.out
# The closing line in the plain form: passed, failed (and skipped).
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' xunit.out | tail -1 |
    awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
exit $status
