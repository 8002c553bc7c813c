#!/usr/bin/env bash
# Starts the installer beside the stand-ins in stubs/: a copy of the sample MetaTrader 4 data folders in a
# temporary folder (so an install never writes into the checkout) and the update server stand-in.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build -nologo -v q "$here/src/SelmeRex.csproj"
dotnet build -nologo -v q "$here/stubs/UpdateServer/UpdateServer.csproj"
root=$(mktemp -d)
cp -r "$here/stubs/MetaTrader4/." "$root"
port=${UPDATE_SERVER_PORT:-8765}
mono "$here/stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe" "$port" "$here/stubs/UpdateFiles" &
server=$!
trap 'kill $server' EXIT
cd "$root"
echo "Sample terminals in $root"
XDG_CONFIG_HOME="$root" ANALYZER_HOST_URL="http://127.0.0.1:$port/analyzerHost.php" MONO_IOMAP=all \
    mono "$here/src/bin/Debug/net48/SelmeRex.exe"
