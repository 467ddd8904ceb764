#!/usr/bin/env bash
# Starts the stand-in for the COSFIM web service (Provider.asmx on Oracle) on this machine:
#   1. a private MariaDB (datadir under $COSFIM_WS_HOME, default /tmp/cosfim-ws) on 127.0.0.1:$COSFIM_DB_PORT
#      (default 13306), created with COSFIMProvider/sql/schema.sql and data.sql when the database is new
#      (or when COSFIM_WS_RESET=1), plus the files of each folder in $COSFIM_WS_FILES (':'-separated) in DUBSYSBINFL;
#   2. COSFIMWebService on http://127.0.0.1:$COSFIM_WS_PORT/COSFIMWebService/Provider.asmx (default port 18080);
#   3. if $COSFIM_WS_SERVERINFO names a file, writes there the ServerInfo.txt that points the program at it.
# What is already running is left running. Logs: $COSFIM_WS_HOME/*.log. On stdout it prints the variables
# to export, so use it as:   eval "$(stubs/WebService/start.sh)"
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
home=${COSFIM_WS_HOME:-/tmp/cosfim-ws}
db_port=${COSFIM_DB_PORT:-13306}
ws_port=${COSFIM_WS_PORT:-18080}
connection="Server=127.0.0.1;Port=$db_port;User ID=root;Database=cosfim"
exe="$root/bin/WebService/COSFIMWebService.exe"
mkdir -p "$home"

if ! command -v mariadbd >/dev/null 2>&1; then
    { apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server; } >&2
fi
if [ ! -f "$exe" ]; then
    dotnet build "$here/COSFIMWebService.csproj" -nologo -v quiet >&2
fi

sql() { mariadb --host=127.0.0.1 --port="$db_port" --user=root "$@"; }

# 1. MariaDB
if ! mariadb-admin --host=127.0.0.1 --port="$db_port" --user=root ping >/dev/null 2>&1; then
    if [ ! -d "$home/data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$home/data" --user=root --lower-case-table-names=1 \
            --auth-root-authentication-method=normal --skip-test-db >"$home/install.log" 2>&1
    fi
    setsid nohup mariadbd --no-defaults --datadir="$home/data" --user=root --bind-address=127.0.0.1 \
        --port="$db_port" --socket="$home/mysqld.sock" --pid-file="$home/mysqld.pid" \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_bin \
        --max-allowed-packet=256M </dev/null >"$home/mariadb.log" 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin --host=127.0.0.1 --port="$db_port" --user=root ping >/dev/null 2>&1 && break
        sleep 1
    done
fi

if [ "${COSFIM_WS_RESET:-0}" = 1 ]; then
    sql -e "DROP DATABASE IF EXISTS cosfim"
fi
if [ -z "$(sql -N -e "SHOW DATABASES LIKE 'cosfim'")" ]; then
    sql -e "CREATE DATABASE cosfim CHARACTER SET utf8mb4 COLLATE utf8mb4_bin"
    sql cosfim <"$root/COSFIMProvider/sql/schema.sql"
    sql cosfim <"$root/COSFIMProvider/sql/data.sql"
    IFS=: read -ra folders <<<"${COSFIM_WS_FILES:-}"
    for folder in "${folders[@]}"; do
        [ -d "$folder" ] && mono "$exe" --load-files "$folder" "$connection" >&2
    done
fi

# 2. COSFIMWebService
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$ws_port") 2>/dev/null; }
if ! listening; then
    setsid nohup mono "$exe" "$ws_port" "$connection" </dev/null >"$home/webservice.log" 2>&1 &
    echo $! >"$home/webservice.pid"
    for _ in $(seq 30); do
        listening && break
        sleep 1
    done
fi

# 3. ServerInfo.txt
if [ -n "${COSFIM_WS_SERVERINFO:-}" ]; then
    mono "$exe" --serverinfo "$COSFIM_WS_SERVERINFO" "127.0.0.1:$ws_port"
fi

echo "export COSFIM_WS_SERVICEIP=127.0.0.1:$ws_port"
echo "export COSFIM_WS_URL=http://127.0.0.1:$ws_port/COSFIMWebService/Provider.asmx"
echo "export COSFIM_DB_CONNECTION='$connection'"
