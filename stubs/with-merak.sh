#!/usr/bin/env bash
# Runs a command beside the MERAK_SERVICE stand-in (stubs/MerakServer, on 127.0.0.1:8090), and beside Xvfb when no
# DISPLAY is set, and stops them after. MERAK_DB names the stand-in's database (default stubs/MerakServer/merak.db);
# it is made from stubs/MerakServer/schema.sql when the file is missing.
set -u
cd "$(dirname "$0")/.."
dotnet build -v q -nologo stubs/MerakServer || exit 1
dotnet stubs/MerakServer/bin/Debug/net10.0/MerakServer.dll "${MERAK_DB:-stubs/MerakServer/merak.db}" &
server=$!
if [ -z "${DISPLAY:-}" ]; then
	Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
	xvfb=$!
	export DISPLAY=:99
fi
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null && break; sleep 0.2; done
"$@"
rc=$?
kill $server ${xvfb:-} 2>/dev/null
exit $rc
