#!/usr/bin/env bash
# Builds everything (native replacements, then the solution) and runs every test under Mono.
# Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"
make -C stubs/native
dotnet build Surveying.slnx -nologo -v q
# Windows forms and Mono's System.Drawing need a display: use Xvfb when none is set.
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null || true' EXIT
  export DISPLAY=:97
  sleep 1
fi
export MONO_IOMAP=all
# The tests read and write settings in Mono's file-backed registry: give them a fresh one, apart from the machine's.
export MONO_REGISTRY_PATH=$(mktemp -d)
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
mapfile -t dlls < <(ls tests/*/bin/Debug/*.Tests.dll 2>/dev/null)
if [ ${#dlls[@]} -eq 0 ]; then echo "no test assemblies"; exit 1; fi
set +e
mono "$runner" "${dlls[@]}" -noshadow -parallel none | tee /tmp/xunit-$$.log
rc=${PIPESTATUS[0]}
set -e
# One plain closing line for the whole run.
awk -F'[:,]' '/Total: +[0-9]+, Errors/ { t+=$2; e+=$4; f+=$6; s+=$8 }
  END { printf "%d passed, %d failed, %d skipped\n", t-e-f-s, f+e, s }' /tmp/xunit-$$.log
rm -rf /tmp/xunit-$$.log "$MONO_REGISTRY_PATH"
exit $rc
