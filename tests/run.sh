#!/bin/bash
# Builds into out/, then runs the program against a new IIS_ROOT.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q src -o out || exit 1
export IIS_ROOT=$(mktemp -d) pass=0 fail=0
check() { if eval "$1"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
run() { mono out/RecycleApplicationPool.exe "$@" </dev/null 2>&1; }
mkdir -p $IIS_ROOT/web1/W3SVC/AppPools/Shop
out=$(run Shop web1)
check '[[ $out == *"Application Pool recycling complete..."* ]] && grep -q ^Recycle $IIS_ROOT/web1/W3SVC/AppPools/Shop/log'
out=$(run); rc=$?
check '[[ $out == *"DefaultAppPool on LOCALHOST"* && $out == *"Error: Unable to access AppPool:"* ]] && [ $rc = 1 ] && ! test -e $IIS_ROOT/LOCALHOST'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
