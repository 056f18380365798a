#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono, headless: each test class in a runner
# process of its own (the program's singletons and Mono's windowing state start afresh for each),
# or once with the runner arguments given (e.g. -class Fenvevo.Tests.HostViewsTests).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Fenvevo.sln -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
log=bin/test-output.log

run() {
	: > "$log"
	# Each runner has a home of its own: Mono's file dialog keeps its last folder in ~/.mono/mwf_config
	# and takes no file once that folder is gone (an earlier class's temporary folder).
	local home
	home=$(mktemp -d)
	setsid env HOME="$home" xvfb-run -a mono "$runner" bin/Fenvevo.Tests.dll -parallel none "$@" > "$log" 2>&1 &
	local pid=$!
	tail -n +1 -f --pid=$pid "$log" &
	# Mono may hang unloading the tests' AppDomain after the last test (a thread it cannot abort);
	# the results are known by then, so the runner is stopped a minute after it printed "Finished".
	local start=$SECONDS finished="" stopped=""
	while kill -0 $pid 2>/dev/null; do
		[ -n "$finished" ] || ! grep -q '^  Finished: ' "$log" || finished=$SECONDS
		if [ -n "$finished" ] && [ $((SECONDS - finished)) -gt 60 ]; then stopped=after; fi
		# Mono may hang in its own report of a native crash: the runner is stopped as soon as the
		# report shows, and the outcome is read from what it printed before.
		! grep -q 'Native Crash Reporting' "$log" || stopped=crash
		if [ $((SECONDS - start)) -gt 900 ]; then stopped=timeout; fi
		if [ -n "$stopped" ]; then kill -KILL -- -$pid 2>/dev/null || kill -KILL $pid; break; fi
		sleep 1
	done
	wait $pid || true
	sleep 1
	rm -rf "$home"
	if [ "$stopped" = timeout ]; then echo "The tests did not finish within 15 minutes."; return 1; fi
	[ "$stopped" != crash ] || echo "Mono crashed natively: stopped."
	[ "$stopped" != after ] || echo "The runner did not exit after the tests finished: stopped."
	# Mono may also end the runner with an error while finalizing the tests' domain after the
	# summary, so the outcome is read from the output: the summary's counts, else the failures.
	if grep -q '^=== TEST EXECUTION SUMMARY ===' "$log"; then
		! grep -E '^ +Fenvevo\.Tests +Total:' "$log" | grep -vq 'Errors: 0, Failed: 0,'
	elif grep -q '^  Finished: ' "$log"; then
		! grep -q '\[FAIL\]' "$log"
	else
		return 1
	fi
}

if [ $# -gt 0 ]; then
	run "$@"
	exit
fi
# A class that fails is run once more (a first run on a fresh machine may meet a cold start);
# its first output is kept in bin/test-output-CLASS.log and its failures are repeated at the end.
failed="" retried=""
for class in $(grep -ho '^\s*public \(sealed \)\?class [A-Za-z0-9]*Tests\b' tests/*.cs | awk '{print $NF}' | sort -u); do
	run -class "Fenvevo.Tests.$class" && continue
	cp "$log" "bin/test-output-$class.log"
	echo "$class failed; running it once more."
	if run -class "Fenvevo.Tests.$class"; then retried="$retried $class"; else failed="$failed $class"; fi
done
for class in $retried $failed; do
	echo "=== $class, first run: failures (bin/test-output-$class.log) ==="
	grep -A 12 '\[FAIL\]' "bin/test-output-$class.log" || tail -n 40 "bin/test-output-$class.log"
done
[ -z "$retried" ] || echo "Failed once, passed when run again:$retried"
if [ -n "$failed" ]; then
	echo "Failed:$failed"
	exit 1
fi
echo "All test classes passed."
