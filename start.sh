#!/bin/sh
# Builds the site, makes its database from schema.sql when it is missing, and serves it with
# fastcgi-mono-server4 behind nginx on http://127.0.0.1:$PORT/ (8080 by default) until stopped.
# WEBROOT serves another copy of the web root (the tests' own).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
WEBROOT=${WEBROOT:-$PWD/src/Site}
dotnet build src/Program.csproj -nologo -v q
[ -f "$WEBROOT/App_Data/cafinpi.db" ] || sqlite3 "$WEBROOT/App_Data/cafinpi.db" < "$WEBROOT/App_Data/schema.sql"
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    charset utf-8;
    client_body_temp_path $RUN;
    server {
        listen 127.0.0.1:$PORT;
        root $WEBROOT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((PORT + 1000));
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:"$WEBROOT" --socket=tcp:127.0.0.1:$((PORT + 1000)) &
trap 'kill $!' EXIT INT TERM
echo "Serving http://127.0.0.1:$PORT/Relatorios/RelatoriosAppFinan.aspx"
nginx -c "$RUN/nginx.conf" -g 'daemon off;'
