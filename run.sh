#!/usr/bin/env bash
# Builds the shell and starts it under Mono; with no display set it runs inside xvfb-run -a.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 006_GarvanexShellViews/Garvanex.Shell.csproj -nologo -v q
exe=006_GarvanexShellViews/bin/Debug/Garvanex.Shell.exe
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$exe" "$@"
fi
exec xvfb-run -a mono "$exe" "$@"
