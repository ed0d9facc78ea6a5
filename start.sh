#!/usr/bin/env bash
# Starts CRM on http://127.0.0.1:8080/: PostgreSQL (the role and database made and db/crm.sql loaded when
# missing, or afresh with --fresh-db), the build, fastcgi-mono-server4 and nginx.
set -e
cd "$(dirname "$0")"
site=$PWD
# A running CRM is stopped first: it holds the database and the ports.
stop() { local pid; pid=$(cat "$1" 2>/dev/null) && kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done; true; }
stop /tmp/crm-fastcgi.pid
stop /tmp/crm-nginx.pid
pg_ctlcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main start 2>/dev/null || true
db() { su postgres -c "psql -qtA -c \"$1\""; }
[ "$(db "SELECT 1 FROM pg_roles WHERE rolname = 'crm'")" = 1 ] || db "CREATE ROLE crm LOGIN PASSWORD 'crm'"
[ "$1" != --fresh-db ] || db "DROP DATABASE IF EXISTS crm"
if [ "$(db "SELECT 1 FROM pg_database WHERE datname = 'crm'")" != 1 ]; then
    db "CREATE DATABASE crm OWNER crm"
    PGPASSWORD=crm psql -q -h 127.0.0.1 -U crm -d crm -v ON_ERROR_STOP=1 -f db/crm.sql
fi
dotnet build CRM.csproj -nologo -v q
MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 >/tmp/crm-fastcgi.log 2>&1 </dev/null &
echo $! >/tmp/crm-fastcgi.pid
nginx -p "$site/" -c nginx.conf
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 1; done
echo "CRM is running at http://127.0.0.1:8080/"
