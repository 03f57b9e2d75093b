#!/usr/bin/env bash
# Builds ZalroRia and runs it as its caller does, checking each exit code (Linux keeps its low 8 bits).
cd "$(dirname "$0")"
dotnet build -c Release -o bin/test >/dev/null || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
today=$(date +%-d); day=$((today - 1)); passed=0; failed=0
check() { # name, expected code, answer, arguments
  local name=$1 want=$(($2 % 256)) answer=$3; shift 3
  echo "$answer" | bin/test/ZalroRia "$@" >/dev/null; local got=$?
  if [ "$got" = "$want" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $name: got $got, want $want"; fi
}
check "valid call answered y" 3000 y e "$day"
check "no arguments" 13 y
check "code other than e" 13 y x "$day"
check "day not a number" 13 y e abc
check "today's day" 13 y e "$today"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
