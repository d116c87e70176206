#!/usr/bin/env bash
# Starts the game: the server stand-in in the background, then the client on this terminal.
# The client reads the touch-screen stand-in's commands from standard input (see README.md).
# Arguments go to the client, e.g. a scene name: bash run.sh main
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/Game.sln" -v q -nologo
mkdir -p "$root/run"
server="$root/stubs/GameServer/bin/Debug/net10.0"
(cd "$root/run" && exec dotnet "$server/GameServer.dll" --res "$server/res" > server.log 2>&1) &
pid=$!
trap 'kill $pid 2>/dev/null' EXIT
sleep 1
cd "$root/001_ILRuntime/bin/Debug/net10.0"
dotnet Assembly-CSharp.dll "$@"
