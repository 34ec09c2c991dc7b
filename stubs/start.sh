#!/usr/bin/env bash
# Starts ValdeRel against the stand-ins: the Lettermail API stand-in on 127.0.0.1:${PORT:-8765},
# ValdeRel.exe.config's ApiUrl and VersionUrl pointed at it, then ValdeRel under Mono on the current display.
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8765}
exe="$here/../src/bin/Debug/net48/ValdeRel.exe"
python3 "$here/lettermail_api.py" --port "$port" "$@" &
api=$!
trap 'kill $api' EXIT
sed -i -E "s#(key=\"ApiUrl\" value=\")[^\"]*#\1http://127.0.0.1:$port#; s#(key=\"VersionUrl\" value=\")[^\"]*#\1http://127.0.0.1:$port/version/printer_version.xml#" "$exe.config"
mono "$exe"
