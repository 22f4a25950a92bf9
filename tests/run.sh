#!/bin/bash
# Builds and runs the tests (as root). The tests, the ISP server stand-in and Xvfb run inside the network
# namespace ia-client (under Xvfb with the window manager openbox), joined by a veth pair to ia-ac where the tests start pppoe-server, so nothing they
# send leaves this machine. Ends with a line "N passed, N failed".
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top" || exit 1
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build -c Release tests/ia.Tests.csproj >/tmp/ia-build.log 2>&1 || { tail -30 /tmp/ia-build.log; echo "0 passed, 1 failed"; exit 1; }
bash stubs/pppoe-netns.sh down 2>/dev/null
bash stubs/pppoe-netns.sh up || { echo "0 passed, 1 failed"; exit 1; }
trap 'bash stubs/pppoe-netns.sh down' EXIT
export ISP_PORT=18808 ISP_LOG=$(mktemp) STUBS_LOG=$(mktemp) DOTRAS_ACCOUNTS=$top/stubs/accounts.txt PPPOE_NETNS=ia-ac PPPOE_IFACE=ia-ac0 CLIENT_IFACE=ia-cl0
export PATH=$top/stubs/bin:$PATH
ip netns exec ia-client bash -c '
python3 stubs/isp_server.py $ISP_PORT $ISP_LOG & server=$!
xvfb-run -a -s "-screen 0 1024x768x24" bash -c "openbox & dotnet test tests/ia.Tests.csproj -c Release --no-build $*" 2>&1 | tee /tmp/ia-test.log
kill $server' bash "$@"
passed=$(grep -oE "Passed: +[0-9]+" /tmp/ia-test.log | grep -oE "[0-9]+$")
failed=$(grep -oE "Failed: +[0-9]+" /tmp/ia-test.log | grep -oE "[0-9]+$")
[ -n "$passed$failed" ] || failed=1
echo "${passed:-0} passed, ${failed:-0} failed"
[ "${failed:-0}" = 0 ]
