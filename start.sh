#!/bin/sh
# Builds and starts the helpdesk (PostgreSQL, fastcgi-mono-server4, nginx) on http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q
pg="$(ls /etc/postgresql | tail -n 1) main"
pg_ctlcluster $pg status >/dev/null || pg_ctlcluster $pg start
if [ -z "$(runuser -u postgres -- psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'helpdesk'")" ]; then
  runuser -u postgres -- psql -qc "DROP ROLE IF EXISTS helpdesk; CREATE ROLE helpdesk LOGIN PASSWORD 'helpdesk'"
  runuser -u postgres -- createdb -E UTF8 -T template0 -O helpdesk helpdesk
  PGPASSWORD=helpdesk PGCLIENTENCODING=UTF8 psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U helpdesk -d helpdesk -f web/App_Data/helpdesk.sql
fi
mkdir -p run "$(sed -n 's/.*"FileUploadPath" value="\([^"]*\)".*/\1/p' web/web.config)"
fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:9000 > run/mono.log 2>&1 &
echo $! > run/mono.pid
nginx -p "$PWD/" -c nginx.conf
for i in $(seq 180); do
  curl -sf -o /dev/null http://127.0.0.1:8080/ && echo "http://127.0.0.1:8080/" && exit 0
  sleep 1
done
echo "the site did not answer: see run/mono.log" >&2
exit 1
