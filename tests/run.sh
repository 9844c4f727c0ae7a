#!/usr/bin/env bash
# Builds everything and runs the tests under an X display of their own (Xvfb), with the web
# stand-in (stubs/Web) as their proxy.
# Ends with the line "N passed, N failed"; exits non-zero when a test fails.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
log=$(mktemp)
built=true
for project in tests/Tests.csproj examples/*/*.csproj; do
    dotnet build "$project" -nologo -v q >> "$log" 2>&1 || built=false
done
if [ "$built" != true ]; then
    cat "$log"
    echo "0 passed, 1 failed"
    exit 1
fi
# MariaDB for the import and job-database tests, reached through APP_TEST_MYSQL.
if [ -z "${APP_TEST_MYSQL:-}" ]; then
    db=$(mktemp -d)
    port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
    mariadb-install-db --user=root --datadir="$db/data" > "$db/install.log" 2>&1
    mariadbd --user=root --datadir="$db/data" --socket="$db/s.sock" --port="$port" --bind-address=127.0.0.1 > "$db/server.log" 2>&1 &
    mariadb=$!
    for i in $(seq 100); do mariadb -uroot --socket="$db/s.sock" -e "select 1" > /dev/null 2>&1 && break; sleep 0.2; done
    mariadb -uroot --socket="$db/s.sock" -e "CREATE DATABASE t; CREATE USER 'u'@'127.0.0.1' IDENTIFIED BY 'p'; GRANT ALL ON t.* TO 'u'@'127.0.0.1';"
    export APP_TEST_MYSQL="Server=127.0.0.1;Port=$port;Database=t;Uid=u;Pwd=p;SslMode=None;CharSet=utf8mb4"
fi
# The outside web sites: the stand-in serves tests/data/web and the cloud-disk services, and is
# reached as the proxy. Its https answers carry its own certificate (stubs/Web/standin.crt), which
# Mono is told to trust.
openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -out "$log.pfx" \
    -inkey stubs/Web/standin.key -in stubs/Web/standin.crt -passout pass: > /dev/null 2>&1
cert-sync --user stubs/Web/standin.crt > /dev/null 2>&1
mono stubs/Web/bin/Debug/net48/WebStandIn.exe tests/data/web 0 "$log.pfx" > "$log.web" 2>&1 &
web=$!
trap 'kill $web ${mariadb:-} 2>/dev/null' EXIT
for i in $(seq 100); do [ -s "$log.web" ] && break; sleep 0.1; done
export http_proxy="http://127.0.0.1:$(head -1 "$log.web")" https_proxy="http://127.0.0.1:$(head -1 "$log.web")"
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
