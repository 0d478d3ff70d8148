#!/usr/bin/env bash
# Builds, then runs all tests under Mono with an X display (Xvfb :99 unless DISPLAY is set).
set -euo pipefail
cd "$(dirname "$0")"
bash build.sh
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  (Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &) ; sleep 2
fi
export MONO_IOMAP=all
export PATH="$PWD/stubs/powercfg:$PATH"
cd bin
set +e
# -noappdomain: the tests run in the runner's own domain, as the programs do: no shadow copy (Mono looks for the
# dllmap targets, bin/libwin32stub.so, beside the assemblies), an entry assembly, and tests/App.config as the .config.
mono xunit.console.exe Tests.dll -parallel none -noappdomain | tee ../test-output.txt
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed.
summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' ../test-output.txt | tail -1)
total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
