#!/usr/bin/env bash
# Starts the stand-in servers from their built output (dotnet build ALRELIAGP.slnx first), in the
# background, waits until each port answers and writes a pid file for each into the data folder.
#   bash stubs/start-servers.sh [DATA_DIR]     (default /tmp/fendevo/data; stop with stop-servers.sh DATA_DIR)
set -euo pipefail
cd "$(dirname "$0")"
DATA="$(mkdir -p "${1:-/tmp/fendevo/data}" && cd "${1:-/tmp/fendevo/data}" && pwd)"

# start NAME PORT COMMAND...: runs COMMAND, logging to DATA/NAME.log, until PORT answers.
start() {
  local name=$1 port=$2
  shift 2
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "$name: port $port is already in use" >&2
    return 1
  fi
  "$@" >"$DATA/$name.log" 2>&1 &
  echo $! >"$DATA/$name.pid"
  for _ in $(seq 150); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
      return 0
    fi
    if ! kill -0 "$(cat "$DATA/$name.pid")" 2>/dev/null; then
      cat "$DATA/$name.log" >&2
      return 1
    fi
    sleep 0.2
  done
  echo "$name: no answer on port $port" >&2
  return 1
}

SQL="$PWD/SqlServer/bin/Debug/net10.0"
start SqlServer 14330 dotnet "$SQL/SqlServer.dll" --port 14330 --data "$DATA" \
  --init Fendevo="$SQL/Fendevo.sql" --init FendevoImport="$SQL/FendevoImport.sql"
start GPServer 8733 mono "$PWD/GPServer/bin/Debug/net48/GPServer.exe" 8733 "$DATA/GPServer"
