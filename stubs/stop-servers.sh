#!/usr/bin/env bash
# Stops the stand-in servers that start-servers.sh started with the same DATA_DIR.
#   bash stubs/stop-servers.sh [DATA_DIR]      (default /tmp/fendevo/data)
DATA="${1:-/tmp/fendevo/data}"
for pidfile in "$DATA"/*.pid; do
  [ -e "$pidfile" ] || continue
  kill "$(cat "$pidfile")" 2>/dev/null || true
  rm -f "$pidfile"
done
