#!/usr/bin/env bash
# Builds the library, the Notelib stand-in, the example and the tests, then runs every test under Mono
# (inside Xvfb, since parts of the library use WinForms).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Brimeto.TELMELIX.slnx -c Release
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
result=tests/bin/Release/net48/TestResults.xml
status=0
xvfb-run -a mono "$runner" tests/bin/Release/net48/Brimeto.TELMELIX.Tests.dll -parallel none -xml "$result" "$@" || status=$?
(python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors'))} failed, {a.get('skipped')} skipped")
PY
) | tee tests/bin/Release/net48/TestSummary.txt
exit $status
