#!/usr/bin/env bash
# Builds every part into out/ and runs all tests under Xvfb with Mono.
# Extra arguments go to the xunit console (e.g. -class Tests.LogSplitterTests).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build all.slnx -c Release -nologo -v:q
export MONO_IOMAP=all
# The console runs from out/, so the code finds the data files beside its executable as in the programs.
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48 | head -n 1)
cp "$runner"/xunit.* out/
# Mono's file dialogs need a Desktop folder in the home folder: the tests get a home of their own.
export HOME="$PWD/out/home"
mkdir -p "$HOME/Desktop"
set +e
timeout 2400 xvfb-run -a -s "-screen 0 1280x1024x24" mono out/xunit.console.exe out/Tests.dll -parallel none -noshadow "$@" | tee out/test.log
rc=${PIPESTATUS[0]}
# the closing line CI reads: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' out/test.log | tail -n 1 |
  while read -r total errors failed skipped; do echo "Tests: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; done
exit $rc
