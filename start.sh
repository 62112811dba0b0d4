#!/usr/bin/env bash
# Builds the plug-in and serves site/ on 127.0.0.1:8080 (fastcgi-mono-server4 behind nginx) until Ctrl-C.
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$PWD/site" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
url=http://127.0.0.1:8080/Default.aspx?id=1
curl -sf --retry 60 --retry-delay 1 -o /dev/null $url
echo $url
wait
