#!/usr/bin/env bash
# Builds the solution, then runs every test under Mono inside a virtual display.
# The last line is the runner's totals as "N passed, N failed"; the exit code is non-zero when the
# build breaks or a test fails.
set -uo pipefail
cd "$(dirname "$0")"

dotnet build Garvanex.slnx -nologo -v q || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/Garvanex.Tests.dll -noshadow -parallel none -nologo 2>&1 | tee "$log"
status=${PIPESTATUS[0]}

totals=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -n 1)
rm -f "$log"
if [ -z "$totals" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
read -r total errors failed skipped <<<"$(echo "$totals" | grep -oE '[0-9]+' | tr '\n' ' ')"
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ]
