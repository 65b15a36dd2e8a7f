#!/bin/sh
# Recreates the database from web/App_Data/helpdesk.sql, starts the site, runs the tests, stops the servers it started.
cd "$(dirname "$0")"
pg="$(ls /etc/postgresql | tail -n 1) main"
pg_ctlcluster $pg status >/dev/null || pg_ctlcluster $pg start
runuser -u postgres -- dropdb --if-exists helpdesk
trap 'kill $(cat run/mono.pid) 2>/dev/null; nginx -p "$PWD/" -c nginx.conf -s stop 2>/dev/null' EXIT
./start.sh && dotnet test tests
