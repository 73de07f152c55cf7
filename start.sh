#!/usr/bin/env bash
# Starts the program: builds it, starts the stand-in servers (stubs/), then runs the program under
# Mono from its own folder (it loads images/ and writes log/ there). The servers stop when it exits.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ALRELIAGP.slnx -nologo -v q
DATA=/tmp/fendevo/data
bash stubs/stop-servers.sh "$DATA" >/dev/null 2>&1 || true
bash stubs/start-servers.sh "$DATA"
trap "bash '$PWD/stubs/stop-servers.sh' '$DATA'" EXIT
# The simulated scanner's stage: the stone named in this file (App.config SimulatedStageFile).
[ -s /tmp/fendevo/stage.txt ] || echo "STONE-1" > /tmp/fendevo/stage.txt
cd ALRELIA.GP.Main/bin/Debug/net48
mono ALRELIA.GP.Main.exe
