#!/usr/bin/env bash
# Stops what scripts/start-site.sh started (by the pids it wrote).
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN_DIR="${RUN_DIR:-$ROOT/.run}"
for f in nginx fastcgi servicios; do
  if [ -f "$RUN_DIR/$f.pid" ]; then
    kill "$(cat "$RUN_DIR/$f.pid")" 2>/dev/null || true
    rm -f "$RUN_DIR/$f.pid"
  fi
done
pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/" 2>/dev/null || true
echo stopped
