#!/usr/bin/env bash
# Runs the example program (example/Program.cs) under Mono. Build it first with ./build.sh.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
exec mono example/bin/Release/net48/Brimeto.TELMELIX.Example.exe "$@"
