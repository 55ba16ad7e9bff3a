#!/bin/bash
# Starts the site (or the folder given) on 127.0.0.1:$PORT.
SITE=$(realpath "${1:-$(dirname "$0")/src/comun/BusquedaDinamica}")
PORT=${PORT:-8080}
[ -f "$SITE/App_Data/scgde.db" ] || sqlite3 "$SITE/App_Data/scgde.db" < "$SITE/App_Data/scgde.sql"
T=$(mktemp -d)
cat > "$T/nginx.conf" <<CONF
daemon off;
pid $T/nginx.pid;
error_log $T/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $T/body;
  fastcgi_temp_path $T/fastcgi;
  proxy_temp_path $T/proxy;
  uwsgi_temp_path $T/uwsgi;
  scgi_temp_path $T/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      include /etc/nginx/fastcgi.conf;
      fastcgi_pass 127.0.0.1:$((PORT + 1));
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -c "$T/nginx.conf" &
trap 'kill $(jobs -p)' EXIT
trap exit TERM INT
wait
