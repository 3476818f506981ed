#!/bin/bash
# Builds the control and serves src/ at http://127.0.0.1:$PORT/ (8080 if unset) through nginx and Mono's FastCGI server, until stopped.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
dotnet build src
mkdir -p run
rm -f run/fastcgi.sock
sed -e "s|PORT|$PORT|" -e "s|ROOT|$ROOT|g" nginx.conf > run/nginx.conf
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 --applications=/:"$ROOT/src" --socket=unix:"$ROOT/run/fastcgi.sock" &
nginx -p "$ROOT/run/" -c nginx.conf -e error.log &
echo "Open http://127.0.0.1:$PORT/Default.aspx"
wait -n
