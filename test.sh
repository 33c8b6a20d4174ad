#!/usr/bin/env bash
# Builds and starts the program (start.sh), runs the tests in tests/ against it, then stops it.
set -uo pipefail
cd "$(dirname "$0")"
# The Windows account that the sign-in stand-in gives every request (stubs/WindowsSignIn).
export SAM_LOGON_USER="${SAM_LOGON_USER-SAM\\x00000}"
./start.sh || { ./start.sh stop; exit 1; }
dotnet test tests/SAM.Tests/SAM.Tests.csproj -nologo
rc=$?
./start.sh stop
exit $rc
