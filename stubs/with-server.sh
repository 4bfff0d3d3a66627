#!/bin/bash
# Runs the command given to it while the SQL Server stand-in (stubs/AccessControlServer) listens
# on localhost port 1433, and stops the stand-in afterwards.
cd "$(dirname "$0")/.."
dotnet build stubs/AccessControlServer -nologo -v q >/dev/null || exit 1
dotnet stubs/AccessControlServer/bin/Debug/net10.0/AccessControlServer.dll 1433 &
server=$!
trap 'kill "$server"' EXIT
for i in $(seq 50); do
  (exec 3<>/dev/tcp/localhost/1433) 2>/dev/null && break
  sleep 0.2
done
"$@"
