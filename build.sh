#!/usr/bin/env bash
# Builds everything into bin/: the shared library, both programs, the stand-ins, the tests,
# the string tables and an empty database.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ESSaver.slnx -nologo -v q -clp:ErrorsOnly
# The web service stand-in (net10.0, outside the net48 solution).
dotnet build stubs/ServiceESSaver -nologo -v q -clp:ErrorsOnly
mkdir -p bin/Resources
# Windows DLLs that the code calls: the stand-in library stubs/win32 (mapped in each program's .config).
# -z nodelete: Mono unloads the library at exit, while the session watcher's thread may still run in it.
if ls stubs/win32/*.c >/dev/null 2>&1; then
  gcc -shared -fPIC -O2 -Wl,-z,nodelete -o bin/libwin32stub.so stubs/win32/*.c -lX11 -lXss -lXRes -ldl
fi
# The string tables: the neutral table and the en-US table that the code checks for.
if [ -f ESSaverProcess/Resources/resource.txt ]; then
  resgen ESSaverProcess/Resources/resource.txt bin/Resources/resource.resources >/dev/null
  cp bin/Resources/resource.resources bin/Resources/resource.en-US.resources
fi
# An empty database from the schema, laid once (a database in use is kept).
if [ -f ESSaverProcess/essaver.sql ] && [ ! -f bin/essaver.sqlite ]; then
  sqlite3 bin/essaver.sqlite < ESSaverProcess/essaver.sql
fi
