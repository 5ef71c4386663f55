#!/usr/bin/env bash
# The start: builds, runs the server stand-in on 127.0.0.1:$PORT (default 20051, settings in $SERVER_ARGS), then the player with the given args (stdin is its commands); stops the server when the player ends.
# A server already listening on $PORT (one started alone in a terminal, whose stdin lines are announcements) is used instead.
set -e
cd "$(dirname "$0")"
PORT="${PORT:-20051}"
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo -clp:ErrorsOnly >&2
dotnet build player/Player.csproj -v q -nologo -clp:ErrorsOnly >&2
if ! (exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null; then
    dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --port "$PORT" $SERVER_ARGS </dev/null &
    SERVER=$!
    trap 'kill $SERVER 2>/dev/null' EXIT
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null && break; sleep 0.2; done
fi
dotnet player/bin/Debug/net10.0/Player.dll --server 127.0.0.1:"$PORT" "$@"
