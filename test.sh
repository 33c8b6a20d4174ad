#!/usr/bin/env bash
# Builds and starts the program (start.sh), runs the tests in tests/ against it, then stops it.
set -uo pipefail
cd "$(dirname "$0")"
./start.sh || { ./start.sh stop; exit 1; }
dotnet test tests/SAM.Tests/SAM.Tests.csproj -nologo
rc=$?
./start.sh stop
exit $rc
