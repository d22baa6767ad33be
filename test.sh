#!/usr/bin/env bash
# Builds the signing service's stand-in (stubs/PKIServiceStub), starts it on the port that
# tests/App.config names, runs the tests against it and stops it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/PKIServiceStub -o out/stub
dotnet out/stub/PKIServiceStub.dll 8731 &
stub=$!
trap 'kill $stub' EXIT
until (echo > /dev/tcp/127.0.0.1/8731) 2>/dev/null; do kill -0 $stub; sleep 0.2; done
dotnet test tests
