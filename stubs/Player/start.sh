#!/usr/bin/env bash
# Starts the level-data server on loopback in the background, then the player with http_proxy pointing at it.
set -e
cd "$(dirname "$0")/../.."
port="${LEVEL_DATA_PORT:-8089}"
for project in stubs/Player stubs/LevelDataServer; do
  built=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$built" >&2; exit 1; }
done
dotnet stubs/LevelDataServer/bin/Debug/net10.0/LevelDataServer.dll "http://127.0.0.1:$port/api/three-colors/level-data" level-data.txt &
server=$!
trap 'kill $server' EXIT
http_proxy="http://127.0.0.1:$port" dotnet stubs/Player/bin/Debug/net10.0/Player.dll
