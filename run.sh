#!/usr/bin/env bash
# Starts the program against the device stand-in: builds (incremental), starts the stand-in on
# 127.0.0.1 with a seed, then the program connected to it over UDP. Usage: ./run.sh [seed] [port]
set -e
cd "$(dirname "$0")"
seed=${1:-stubs/DeviceStandIn/seeds/sm36nt2.sm3x}
port=${2:-54321}
dotnet build stubs/DeviceStandIn/DeviceStandIn.csproj -nologo -v q
dotnet build src/AlteLio.csproj -nologo -v q
mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe --seed "$seed" --udp 127.0.0.1:$port > "${TMPDIR:-/tmp}/standin.log" &
standin=$!
trap 'kill $standin 2>/dev/null' EXIT
sleep 1
if [ -z "${DISPLAY:-}" ]; then run="xvfb-run -a"; else run=""; fi
$run mono src/bin/Debug/net48/AlteLio.exe -udp -url 127.0.0.1 -port $port
