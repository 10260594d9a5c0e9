#!/usr/bin/env bash
# Starts the Calmevia NSIIR site on 127.0.0.1: the stand-in of the outside services (stubs/servicios),
# fastcgi-mono-server4 over the site folder and nginx in front of it. Builds the site when needed and
# makes the SQLite databases from the shipped scripts when they are missing.
# Settings (environment): HTTP_PORT (8085), FCGI_PORT (9085), STUB_PORT (5081, the port the
# URLWebApi* settings of Web.config name), RUN_DIR (.run). Stop everything with scripts/stop-site.sh.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
SITE="$ROOT/Calmevia.NSIIR.Integrations.WebApi"
HTTP_PORT="${HTTP_PORT:-8085}"
FCGI_PORT="${FCGI_PORT:-9085}"
STUB_PORT="${STUB_PORT:-5081}"
RUN_DIR="${RUN_DIR:-$ROOT/.run}"
mkdir -p "$RUN_DIR" "$SITE/App_Data/logs"

if [ ! -f "$SITE/bin/Calmevia.NSIIR.Integrations.WebApi.dll" ] || [ "${BUILD:-0}" = "1" ]; then
  dotnet build "$SITE/Calmevia.NSIIR.Integrations.WebApi.csproj" -v q -nologo -clp:ErrorsOnly -nodeReuse:false
fi

DB="$SITE/App_Data/dorvenia.db"
if [ ! -f "$DB" ]; then
  sqlite3 "$DB" < "$SITE/App_Data/Sql/schema.sql"
  sqlite3 "$DB" < "$SITE/App_Data/Sql/seed.sql"
  echo "database created: $DB"
fi

if ! curl -s -o /dev/null "http://127.0.0.1:$STUB_PORT/"; then
  nohup python3 "$ROOT/stubs/servicios/servicios.py" --port "$STUB_PORT" > "$RUN_DIR/servicios.log" 2>&1 < /dev/null &
  echo $! > "$RUN_DIR/servicios.pid"
fi

(cd "$SITE" && MONO_IOMAP=all exec nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$RUN_DIR/fastcgi.log" 2>&1 < /dev/null) &
echo $! > "$RUN_DIR/fastcgi.pid"

mkdir -p "$RUN_DIR/nginx"
cat > "$RUN_DIR/nginx.conf" <<CONF
worker_processes 1;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN_DIR/nginx-access.log;
  client_body_temp_path $RUN_DIR/nginx/body;
  fastcgi_temp_path $RUN_DIR/nginx/fastcgi;
  proxy_temp_path $RUN_DIR/nginx/proxy;
  uwsgi_temp_path $RUN_DIR/nginx/uwsgi;
  scgi_temp_path $RUN_DIR/nginx/scgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $SITE;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_read_timeout 300;
    }
  }
}
CONF
nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR" < /dev/null > /dev/null 2>&1

for i in $(seq 1 120); do
  if curl -sf -o /dev/null "http://127.0.0.1:$HTTP_PORT/api/Log?pMax=10"; then
    echo "site: http://127.0.0.1:$HTTP_PORT/  (stand-in services: http://127.0.0.1:$STUB_PORT/)"
    exit 0
  fi
  sleep 1
done
echo "the site did not answer; see $RUN_DIR/fastcgi.log and $SITE/App_Data/logs/dorvenia.log" >&2
exit 1
