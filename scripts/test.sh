#!/usr/bin/env bash
# The build-and-test command: starts the local servers the tests use (with empty databases),
# builds the solution and runs every test (xunit on net48, under Mono).
set -e
source "$(dirname "$0")/env.sh"
DB_RESET=1 "$ROOT/scripts/services.sh" start
cd "$ROOT"
dotnet build landevo.sln -nologo -v q
dotnet test landevo.sln --no-build -nologo
