#!/bin/bash
# Starts ia.exe under Mono with the stand-ins from stubs/: the ISP server stand-in on 127.0.0.1:$ISP_PORT
# (its log in $ISP_LOG), stubs/bin on PATH (their log in $STUBS_LOG), DOTRAS_ACCOUNTS set to
# stubs/accounts.txt, and ia.exe.config beside ia.exe pointed at the server stand-in.
here=$(cd "$(dirname "$0")" && pwd)
out=$here/../src/bin/Release/net48
export ISP_PORT=${ISP_PORT:-18808} ISP_LOG=${ISP_LOG:-/tmp/isp-server.log} STUBS_LOG=${STUBS_LOG:-/tmp/ia-stubs.log}
export DOTRAS_ACCOUNTS=${DOTRAS_ACCOUNTS:-$here/accounts.txt} PATH=$here/bin:$PATH
dotnet build -c Release "$here/../src/ia.csproj" >/dev/null || exit 1
sed -i "s#http://203\.0\.113\.16[28]:808#http://127.0.0.1:$ISP_PORT#" "$out/ia.exe.config"
python3 "$here/isp_server.py" "$ISP_PORT" "$ISP_LOG" & server=$!
trap 'kill $server' EXIT
cd "$out" && mono ia.exe
