#!/usr/bin/env bash
# Builds every part and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ALRELIAGP.slnx -nologo -v q
# The stand-in servers (stubs/) run for the tests with a fresh data folder, and stop on exit.
DATA="$(mktemp -d)"
trap 'bash stubs/stop-servers.sh "$DATA"; rm -rf "$DATA"' EXIT
bash stubs/start-servers.sh "$DATA"
xvfb-run -a dotnet test ALRELIAGP.slnx --no-build -nologo
