#!/usr/bin/env bash
# Creates (once) and starts a PostgreSQL cluster for the site, then loads db/*.sql into a fresh
# database "sam": 00_base.sql first, then each area's file, then zz_*.sql.
# Settings: SAM_RUN (folder for the cluster and logs, default .run under the project root),
# SAM_PG_PORT (default 55432).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="${SAM_RUN:-$ROOT/.run}"
PORT="${SAM_PG_PORT:-55432}"
BIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
PGDATA="$RUN/pg"
mkdir -p "$RUN"
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if [ "$(id -u)" = 0 ]; then chown postgres "$RUN"; chmod 755 "$RUN"; fi
if [ ! -f "$PGDATA/PG_VERSION" ]; then
  as_pg "$BIN/initdb" -D "$PGDATA" -A trust -U postgres -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! as_pg "$BIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
  as_pg "$BIN/pg_ctl" -D "$PGDATA" -o "-p $PORT -k $RUN -c listen_addresses=127.0.0.1" -l "$RUN/pg.log" -w start >/dev/null
fi
# Function bodies are checked when called, not when loaded: an area file may name a table that a later one creates.
export PGOPTIONS="-c client_min_messages=warning -c check_function_bodies=off"
PSQL=(psql -h 127.0.0.1 -p "$PORT" -U postgres -q)
"${PSQL[@]}" -v ON_ERROR_STOP=1 -d postgres -c "DROP DATABASE IF EXISTS sam WITH (FORCE)" -c "CREATE DATABASE sam" -c "ALTER DATABASE sam SET search_path = smart, public" -c "ALTER DATABASE sam SET enable_hashagg = off"
# A statement that fails is reported and the load goes on, so that one area's fault does not
# keep the others' data out.
for f in "$ROOT"/db/*.sql; do
  "${PSQL[@]}" -d sam -f "$f" 2>&1 >/dev/null | grep -A2 "ERROR" >&2 || true
done
echo "db: loaded into postgres at 127.0.0.1:$PORT"
