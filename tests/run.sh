#!/usr/bin/env bash
# Builds everything and runs the tests under an X display of their own (Xvfb).
# Ends with the line "N passed, N failed"; exits non-zero when a test fails.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
log=$(mktemp)
if ! dotnet build tests/Tests.csproj -nologo -v q > "$log" 2>&1; then
    cat "$log"
    echo "0 passed, 1 failed"
    exit 1
fi
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Tests.csproj --no-build -nologo 2>&1 | tee "$log"
summary=$(grep -E "(Passed|Failed)! +- Failed: +[0-9]+, Passed: +[0-9]+" "$log" | tail -1)
failed=$(echo "$summary" | sed -E 's/.*Failed: +([0-9]+),.*/\1/')
passed=$(echo "$summary" | sed -E 's/.*Passed: +([0-9]+),.*/\1/')
if [ -z "$summary" ]; then
    passed=0
    failed=1
fi
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && [ "$passed" -gt 0 ]
