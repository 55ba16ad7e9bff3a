#!/bin/bash
# Starts the site (or the site folder given) with fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT.
# Creates App_Data/scgde.db from App_Data/scgde.sql when it is missing.
SITE=$(realpath "${1:-$(dirname "$0")/src/comun/BusquedaDinamica}")
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1))}
[ -f "$SITE/App_Data/scgde.db" ] || sqlite3 "$SITE/App_Data/scgde.db" < "$SITE/App_Data/scgde.sql" || exit 1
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
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT &
FCGI=$!
nginx -c "$T/nginx.conf" &
NGINX=$!
trap 'kill $FCGI $NGINX 2>/dev/null' EXIT
trap exit TERM INT
wait
