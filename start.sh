#!/usr/bin/env bash
# Builds the site and starts everything it needs, in the background: PostgreSQL loaded from db/,
# the SQL Server stand-in (stubs/SqlServerStandIn) and the site on Mono's xsp4.
# Settings: SAM_PORT (site, default 8080), SAM_SQL_PORT (stand-in, default 14330),
# SAM_PG_PORT (PostgreSQL, default 55432), SAM_RUN (run folder, default .run).
# ./start.sh stop ends what an earlier start left running.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"; cd "$ROOT"
export SAM_RUN="${SAM_RUN:-$ROOT/.run}" SAM_PORT="${SAM_PORT:-8080}" SAM_SQL_PORT="${SAM_SQL_PORT:-14330}" SAM_PG_PORT="${SAM_PG_PORT:-55432}"
export MONO_IOMAP=all MONO_ASPNET_WEBCONFIG_CACHESIZE=100000
mkdir -p "$SAM_RUN"
stop() {
  for p in xsp standin; do
    [ -f "$SAM_RUN/$p.pid" ] && kill "$(cat "$SAM_RUN/$p.pid")" 2>/dev/null || true
    rm -f "$SAM_RUN/$p.pid"
  done
  pkill -f "xsp4.exe --port $SAM_PORT " || true
  BIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
  [ -f "$SAM_RUN/pg/PG_VERSION" ] && runuser -u postgres -- "$BIN/pg_ctl" -D "$SAM_RUN/pg" -m fast stop >/dev/null 2>&1 || true
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi
stop
dotnet build SAM.csproj -nologo -v q -clp:ErrorsOnly
dotnet build stubs/SqlServerStandIn/SqlServerStandIn.csproj -c Release -nologo -v q -clp:ErrorsOnly -o "$SAM_RUN/standin"
sed -i "s/127\.0\.0\.1,[0-9]*/127.0.0.1,$SAM_SQL_PORT/g" site/web.config
db/setup.sh
# Debian's xsp4 names TLS types that Mono 6.8 dropped: run a copy pointed at stubs/XspTlsShim.
XSP="$SAM_RUN/xsp"; mkdir -p "$XSP"
if [ ! -f "$XSP/xsp4.exe" ]; then
  mcs -nologo -t:library -out:"$XSP/XspTlsShim.dll" stubs/XspTlsShim/XspTlsShim.cs
  mcs -nologo -r:"$(ls /usr/lib/mono/gac/Mono.Cecil/0.11*/Mono.Cecil.dll)" -out:"$XSP/Retarget.exe" stubs/XspTlsShim/Retarget.cs
  mono "$XSP/Retarget.exe" "$(ls /usr/lib/mono/4.5/xsp4.exe)" "$XSP/xsp4.exe"
fi
cp "$XSP/xsp4.exe" "$XSP/XspTlsShim.dll" site/bin/
SAM_PG="Host=127.0.0.1;Port=$SAM_PG_PORT;Username=postgres;Database=sam" \
  nohup dotnet "$SAM_RUN/standin/SqlServerStandIn.dll" > "$SAM_RUN/standin.log" 2>&1 < /dev/null &
echo $! > "$SAM_RUN/standin.pid"
cd site
# xsp4 ends when the site's application domain restarts (a rebuild, a web.config change): start it again.
nohup bash -c 'while :; do mono bin/xsp4.exe --port "$0" --address 127.0.0.1 --nonstop; sleep 1; done' "$SAM_PORT" > "$SAM_RUN/xsp.log" 2>&1 < /dev/null &
echo $! > "$SAM_RUN/xsp.pid"
cd "$ROOT"
for i in $(seq 1 60); do
  curl -s -m 120 -o /dev/null "http://127.0.0.1:$SAM_PORT/sam4_Login.aspx" && break; sleep 1
done
echo "started: http://127.0.0.1:$SAM_PORT/sam4_Login.aspx"
