#!/usr/bin/env bash
# Restores and builds the whole solution; with "test", also runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PerfectIt.slnx -c Debug -clp:ErrorsOnly -nologo -v:q
if [ "${1:-}" = "test" ]; then
  runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
  export MONO_IOMAP=all
  rc=0
  rm -f tests/PerfectIt.Tests/bin/results.xml
  # A hang names its test: each test is listed as it starts (-verbose); after 30 minutes Mono prints every thread's
  # stack (SIGQUIT) and is ended a minute later.
  xvfb-run -a timeout -s QUIT -k 60 1800 mono "$runner" tests/PerfectIt.Tests/bin/Debug/PerfectIt.Tests.dll -noshadow -noappdomain \
    -verbose -xml tests/PerfectIt.Tests/bin/results.xml || rc=$?
  [ -f tests/PerfectIt.Tests/bin/results.xml ] && python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/PerfectIt.Tests/bin/results.xml').getroot().find('assembly')
for t in a.iter('test'):
    if t.get('result') == 'Fail':
        print('FAILED', t.get('name'), t.findtext('failure/message'), t.findtext('failure/stack-trace'), sep='\n')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
  exit $rc
fi
