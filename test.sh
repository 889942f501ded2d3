#!/usr/bin/env bash
# Builds the solution, then runs every test under Mono inside a virtual display.
# The last line is the runner's totals as "N passed, N failed"; the exit code is non-zero when the
# build breaks or a test fails.
# The updater's tests run in a runner of their own: their in-process upgrade phase opens Mono's WCF
# named-pipe listener, which leaves an accept call running, and unloading a test domain that also
# ran the shell's tests then aborted Mono after the last test (before the runner printed its totals).
set -uo pipefail
cd "$(dirname "$0")"

dotnet build Garvanex.slnx -nologo -v q || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0; skipped=0; status=0
for filter in "-nonamespace Garvanex.Tests.Updater" "-namespace Garvanex.Tests.Updater"; do
    log=$(mktemp)
    # shellcheck disable=SC2086
    xvfb-run -a mono "$runner" tests/bin/Debug/Garvanex.Tests.dll -noshadow -parallel none -nologo $filter 2>&1 | tee "$log"
    [ "${PIPESTATUS[0]}" -eq 0 ] || status=1
    totals=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -n 1)
    rm -f "$log"
    if [ -z "$totals" ]; then
        echo "0 passed, 1 failed"
        exit 1
    fi
    read -r total errors fails skips <<<"$(echo "$totals" | grep -oE '[0-9]+' | tr '\n' ' ')"
    failed=$((failed + fails + errors))
    skipped=$((skipped + skips))
    passed=$((passed + total - fails - errors - skips))
done
echo "$passed passed, $failed failed, $skipped skipped"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ]
