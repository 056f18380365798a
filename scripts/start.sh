#!/usr/bin/env bash
# Starts the program: Debian's Firebird server, then the workbench under Mono (arguments are
# passed on, e.g. a launcher's name). The workspace folder must be reachable by the server's own
# user, so its default lies under /var/tmp; FENVEVO_WORKSPACE chooses another.
set -e
cd "$(dirname "$0")/.."
bash scripts/firebird-start.sh
export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE=${MONO_EVENTLOG_TYPE:-local:$HOME/.fenvevo-eventlog}
export FENVEVO_WORKSPACE=${FENVEVO_WORKSPACE:-/var/tmp/fenvevo-$(id -un)/Workspace}
mkdir -p "$FENVEVO_WORKSPACE"
chmod 0777 "$(dirname "$FENVEVO_WORKSPACE")" "$FENVEVO_WORKSPACE"
cd bin
exec mono Fenvevo.Core.exe "$@"
