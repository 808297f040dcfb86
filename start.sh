#!/bin/bash
# Starts the till: its services, a build, then the program (under Xvfb where there is no display).
set -e
cd "$(dirname "$0")"
scripts/services.sh
dotnet build src/JalveNo.csproj -o build -v q -nologo
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:99
fi
exec mono build/JalveNo.exe
