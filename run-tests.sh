#!/usr/bin/env bash
# Builds every part and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ALRELIAGP.slnx -nologo -v q
xvfb-run -a dotnet test ALRELIAGP.slnx --no-build -nologo
