#!/bin/bash
# Builds every part into bin/, then: "test" runs the tests, "start" starts the program.
set -e
cd "$(dirname "$0")"
dotnet build DataRecovery.slnx -nologo -v q
export MONO_IOMAP=all
case "$1" in
test)
    runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/nunit.consolerunner/3.16.3/tools/nunit3-console.exe"
    status=0
    xvfb-run -a mono "$runner" bin/DataRecovery.Tests.dll --work=bin --noheader --inprocess || status=$?
    sed -n 's/.*total="\([0-9]*\)" passed="\([0-9]*\)" failed="\([0-9]*\)".*/\2 passed, \3 failed/p' bin/TestResult.xml | head -1
    exit $status
    ;;
start)
    export PATH="$PWD/stubs:$PATH"
    cd bin
    if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono brileDex.client.DataRecovery.exe; fi
    exec mono brileDex.client.DataRecovery.exe
    ;;
esac
