#!/usr/bin/env bash
# Starts Debian's Firebird 3 server on 127.0.0.1:3050 when it is not running yet.
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
	$SUDO service firebird3.0 start >/dev/null 2>&1 || true
	for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
fi
