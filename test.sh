#!/bin/sh
# The test command: builds, serves a copy of the web root over a fresh database on 127.0.0.1:$PORT
# (8090 by default) through start.sh, runs the tests in tests/ against it over HTTP, then stops it.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8090}
dotnet build src/Program.csproj -nologo -v q
SITE=$(mktemp -d)
cp -r src/Site/. "$SITE"
rm -f "$SITE/App_Data/cafinpi.db"
PORT=$PORT WEBROOT=$SITE setsid ./start.sh > "$SITE.log" 2>&1 &
SERVER=$!
trap 'kill -- -$SERVER; rm -rf "$SITE"' EXIT
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:$PORT/Login.aspx && break; sleep 2; done
SITE_URL=http://127.0.0.1:$PORT SITE_DB=$SITE/App_Data/cafinpi.db dotnet test tests -nologo
