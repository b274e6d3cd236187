#!/usr/bin/env bash
# Builds the library into the example site's bin, then serves the site on
# http://127.0.0.1:8080/ with fastcgi-mono-server4 behind nginx until stopped.
set -e
cd "$(dirname "$0")"
dotnet build .. -o bin
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT
nginx -p "$PWD" -e stderr -c nginx.conf -g "daemon off;"
