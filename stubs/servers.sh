#!/usr/bin/env bash
# Starts the stand-ins on loopback: the check server (nginx, nginx.conf) and the proxy (tinyproxy,
# tinyproxy.conf), each only if it is not running yet. "servers.sh stop" stops both.
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=$here/run
check=$run/www/eyevision/check
alive() { [ -f "$run/$1.pid" ] && kill -0 "$(cat "$run/$1.pid")" 2>/dev/null; }

if [ "$1" = stop ]; then
    for server in nginx tinyproxy; do
        if alive $server; then kill "$(cat "$run/$server.pid")"; fi
        rm -f "$run/$server.pid"
    done
    exit 0
fi

mkdir -p "$check" "$run/tmp"
[ "$(stat -c %s "$check/sample3.dat" 2>/dev/null)" = 1048576 ] || head -c 1048576 /dev/urandom > "$check/sample3.dat"
[ "$(stat -c %s "$check/sample4.dat" 2>/dev/null)" = 52428800 ] || head -c 52428800 /dev/urandom > "$check/sample4.dat"
# The user and password are the ones SpeedtestUtils sends.
sed -n 's/.*NetworkCredential("\([^"]*\)", "\([^"]*\)").*/\1:{PLAIN}\2/p' "$here/../src/SpeedtestUtils.cs" > "$run/htpasswd"

alive nginx || nginx -p "$run/" -c "$here/nginx.conf" -e "$run/error.log"
if ! alive tinyproxy; then
    tinyproxy -d -c "$here/tinyproxy.conf" > "$run/tinyproxy.log" 2>&1 &
    echo $! > "$run/tinyproxy.pid"
fi

for i in $(seq 50); do
    if (exec 3<>/dev/tcp/127.0.0.1/80 && exec 4<>/dev/tcp/127.0.0.1/8888) 2>/dev/null; then exit 0; fi
    sleep 0.2
done
echo "the stand-ins did not start: see $run" >&2
exit 1
