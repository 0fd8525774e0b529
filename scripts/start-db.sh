#!/usr/bin/env bash
# Starts what the program and its tests need: a local MariaDB with its own data folder, a fresh
# database loaded from db/schema.sql (and db/example.sql with --example), and the SQL Server
# stand-in (stubs/SqlServer) that the program's connection string points at.
# Ports: OCEANBL_DB_PORT (MariaDB, 3307) and OCEANBL_SQL_PORT (stand-in, 14330).
set -euo pipefail
PATH=$PATH:/usr/sbin
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=${OCEANBL_RUN:-$ROOT/.run}
DB_PORT=${OCEANBL_DB_PORT:-3307}
SQL_PORT=${OCEANBL_SQL_PORT:-14330}
SOCK=$RUN/mysqld.sock
mkdir -p "$RUN"

if ! mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$RUN/mariadb/mysql" ]; then
    mariadb-install-db --user=root --datadir="$RUN/mariadb" --auth-root-authentication-method=normal >"$RUN/install.log" 2>&1
  fi
  mariadbd --user=root --datadir="$RUN/mariadb" --socket="$SOCK" --port="$DB_PORT" \
    --bind-address=127.0.0.1 --lower-case-table-names=1 --character-set-server=utf8mb4 \
    --collation-server=utf8mb4_general_ci >"$RUN/mariadb.log" 2>&1 &
  for _ in $(seq 1 60); do
    mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break
    sleep 0.5
  done
fi

mariadb --socket="$SOCK" -uroot -e "DROP DATABASE IF EXISTS oceanbl; CREATE DATABASE oceanbl;"
mariadb --socket="$SOCK" -uroot oceanbl < "$ROOT/db/schema.sql"
if [ "${1:-}" = "--example" ]; then
  mariadb --socket="$SOCK" -uroot oceanbl < "$ROOT/db/example.sql"
fi

if ! (exec 3<>"/dev/tcp/127.0.0.1/$SQL_PORT") 2>/dev/null; then
  dotnet build -c Release -v q -nologo "$ROOT/stubs/SqlServer" >"$RUN/standin-build.log" 2>&1 || { cat "$RUN/standin-build.log"; exit 1; }
  nohup dotnet "$ROOT/stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll" \
    --port "$SQL_PORT" --mysql "Server=127.0.0.1;Port=$DB_PORT;User ID=root;Database=oceanbl" \
    >"$RUN/standin.log" 2>&1 &
  for _ in $(seq 1 60); do
    (exec 3<>"/dev/tcp/127.0.0.1/$SQL_PORT") 2>/dev/null && break
    sleep 0.5
  done
fi
echo "MariaDB on $DB_PORT, SQL Server stand-in on $SQL_PORT"
