#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono, headless.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Fenvevo.sln -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
log=bin/test-output.log
: > "$log"
setsid xvfb-run -a mono "$runner" bin/Fenvevo.Tests.dll -parallel none "$@" > "$log" 2>&1 &
pid=$!
tail -n +1 -f --pid=$pid "$log" &
# Mono may hang unloading the tests' AppDomain after the last test (a thread it cannot abort);
# the results are known by then, so the runner is stopped a minute after it printed "Finished".
start=$SECONDS finished="" stopped=""
while kill -0 $pid 2>/dev/null; do
	[ -n "$finished" ] || ! grep -q '^  Finished: ' "$log" || finished=$SECONDS
	if [ -n "$finished" ] && [ $((SECONDS - finished)) -gt 60 ]; then stopped=after; fi
	if [ $((SECONDS - start)) -gt 2700 ]; then stopped=timeout; fi
	if [ -n "$stopped" ]; then kill -KILL -- -$pid 2>/dev/null || kill -KILL $pid; break; fi
	sleep 2
done
rc=0; wait $pid || rc=$?
sleep 1
case "$stopped" in
	timeout) echo "The tests did not finish within 45 minutes."; exit 1 ;;
	after) echo "The runner did not exit after the tests finished: stopped."
		if grep -q '\[FAIL\]' "$log"; then exit 1; fi; exit 0 ;;
esac
exit $rc
