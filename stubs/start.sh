#!/usr/bin/env bash
# Starts the program with the stand-ins for what this machine lacks: a socat pty pair for each cable
# (COM5 the Bluetooth link, COM7 the RS485 adapter, as stubs/wmi.txt lists them), a stand-in unit on the
# far end of each (this script's arguments go to both units: see stubs/Unit/Unit.cs; each prints what it
# receives into run/unit-COMn.log), and the program under Mono, under Xvfb when there is no display.
# Build first: dotnet build TorvaZa.slnx
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
bin=$root/src/bin/Debug/net48
mkdir -p "$root/run"
cd "$root/run"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
for port in COM5 COM7; do
  socat pty,raw,echo=0,link=$port pty,raw,echo=0,link=unit-$port &
  pids+=($!)
done
sleep 1
for port in COM5 COM7; do
  mono "$root/stubs/Unit/bin/Debug/net48/TorvaZa.Unit.exe" --port unit-$port "$@" > unit-$port.log 2>&1 &
  pids+=($!)
done
export LD_PRELOAD=$bin/libptyioctl.so TORVAZA_WMI_TABLE=$root/stubs/wmi.txt MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  mono "$bin/TorvaZa.exe"
else
  xvfb-run -a -s -noreset mono "$bin/TorvaZa.exe"
fi
