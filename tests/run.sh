#!/usr/bin/env bash
# Builds everything and runs every test under Mono (with Xvfb where no display is set).
# Ends with a line "N passed, N failed"; exits non-zero on a build error or a failed test.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash stubs/build-native.sh || { echo "0 passed, 1 failed"; exit 1; }
dotnet build Backend.sln -c Debug -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
runner="$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# A time limit: after a native crash Mono can hang in its crash report instead of ending.
cmd=(timeout -k 10 900 mono "$runner" tests/bin/Debug/net48/GalraLix.Tests.dll -parallel none -noappdomain -xml tests/bin/results.xml)
if [ -z "${DISPLAY:-}" ]; then cmd=(xvfb-run -a -s "-screen 0 1280x1024x24" "${cmd[@]}"); fi
# libgdiplus (Debian's 6.1) can corrupt its heap while it makes, draws and frees many fonts, and the run
# then ends in a native crash before it writes its results (about one run in ten here): it runs again, up to three times.
for run in 1 2 3; do
  rm -f tests/bin/results.xml
  # A HOME and a temporary folder of the run's own: Mono's file dialog folder, the program's settings and
  # the files the tests write don't carry over from earlier runs.
  home="$(mktemp -d)"
  mkdir "$home/tmp"
  env -u XDG_CONFIG_HOME -u XDG_DATA_HOME HOME="$home" TMPDIR="$home/tmp" "${cmd[@]}"
  rm -rf "$home"
  [ -s tests/bin/results.xml ] && break
  echo "Run $run of the tests ended without its results (a crash in Mono or libgdiplus)."
done
# The verdict comes from the results file: Mono's WinForms may crash in a finalizer as the runner exits.
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
    total, failed = int(a.get("total")), int(a.get("failed")) + int(a.get("errors", 0))
    print(f"{total - failed - int(a.get('skipped'))} passed, {failed} failed")
    sys.exit(1 if failed or total == 0 else 0)
except Exception:
    print("0 passed, 1 failed")
    sys.exit(1)
PY
