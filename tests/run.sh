#!/bin/bash
# Builds StartHidden, then runs it under Mono as a user would: one check a job.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -nologo -v q || exit 1
exe=$PWD/src/bin/Debug/net48/StartHidden.exe
pass=0
fail=0

check() { # name, then the command that succeeds when the job works
    if "${@:2}"; then pass=$((pass + 1)); echo "ok: $1"; else fail=$((fail + 1)); echo "FAILED: $1"; fi
}

usage() {
    local out
    out=$(mono "$exe") && [[ $out == *"Usage: StartHidden.exe"* ]]
}

start() { # StartHidden does not wait for the program, so the files are polled for
    local d made
    d=$(mktemp -d)
    (cd "$d" && mono "$exe" touch "$d/a b" "$d/c") || return 1
    for _ in $(seq 50); do
        [ "$(ls "$d" | wc -l)" -ge 2 ] && break
        sleep 0.1
    done
    made=$(ls "$d")
    rm -rf "$d"
    [ "$made" = "$(printf 'a b\nc')" ]
}

error() {
    mono "$exe" no-such-program-here | grep -q "Error running command:"
}

check "no arguments prints the usage and exits 0" usage
check "a program starts with its arguments" start
check "a program that cannot be started is reported" error
echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
