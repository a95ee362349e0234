#!/usr/bin/env bash
# Installs the Debian packages the program needs when they are missing, builds it and serves it on
# http://127.0.0.1:$PORT/ (8080 by default): nginx in front, fastcgi-mono-server4 on $PORT + 1.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
packages="mono-complete mono-fastcgi-server4 nginx-light libjs-jquery"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
dotnet build src/Web.csproj
run=$(mktemp -d)
sed -e "s/8080/$PORT/" -e "s/9000/$((PORT + 1))/" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src/" /socket=tcp:127.0.0.1:$((PORT + 1)) &
fastcgi=$!
nginx -p "$PWD/" -c "$run/nginx.conf" -g "daemon off; pid $run/nginx.pid;" &
web=$!
trap 'kill $fastcgi $web 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 143' TERM INT
echo "Serving http://127.0.0.1:$PORT/"
wait
