#!/usr/bin/env bash
# Builds RestartSPM and runs it against the stand-ins in stubs/.
cd "$(dirname "$0")/.." && dotnet build src || exit 1
app=src/bin/Debug/net10.0/RestartSPM passed=0 failed=0
check() { if "${@:2}"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }

stubs/RP_SETUP64 2 & watched=$!
out=$($app rp_setup64 stubs/Cassandra); rc=$?
check "waits, ignoring case, then starts the application" [ $rc = 0 -a "$out" = "Cassandra started" ]
state=$(ps -o stat= -p $watched)  # gone, or a zombie (Z) not yet reaped
check "the watched process has ended" [ -z "${state%%Z*}" ]

out=$($app no_such_process stubs/Cassandra); rc=$?
check "no such process: exits 1, starts nothing" [ $rc = 1 -a -z "$out" ]

echo "$passed passed, $failed failed"
[ $failed = 0 ]
