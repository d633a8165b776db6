#!/bin/bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono (in a virtual X display).
# Ends with the line "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q || exit 1
# Each run starts from the shipped settings (the calibration tests write theirs back to the file).
cp src/SystemSettings.xml tests/bin/Debug/net48/SystemSettings.xml
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled xvfb-run -a mono "$runner" tests/bin/Debug/net48/AT.Workflow.Tests.dll -noshadow -parallel none 2>&1 | tee "$out"
total=$(grep -oE 'Total: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
errors=$(grep -oE 'Errors: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
skipped=$(grep -oE 'Skipped: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
echo "$(( total - failed - skipped )) passed, $failed failed"
[ "$total" -gt 0 ] && [ "$failed" -eq 0 ]
