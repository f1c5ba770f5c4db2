#!/bin/bash
# Starts the desktop program on this machine: builds it, makes the SQLite database from
# database/*.sql when the file is missing, and runs it under Mono (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build GARRERIA.csproj -nologo -v:q
cd bin/Debug/net48
[ -f garreria.db ] || cat ../../../database/*.sql | sqlite3 garreria.db
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono GARRERIA.exe; else exec xvfb-run -a mono GARRERIA.exe; fi
