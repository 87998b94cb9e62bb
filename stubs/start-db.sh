#!/usr/bin/env bash
# Starts the two database servers that the program and its tests log in to, from Debian's
# mariadb-server, each in a folder of its own under $DB_DIR; safe to run twice.
#  - MySQL: a real MariaDB on 127.0.0.1:3306, root/root, database spzlzd.
#  - Oracle stand-in: a second MariaDB run with --sql-mode=ORACLE on 127.0.0.1:1521, scott/tiger,
#    database orcl (the service name), given the part of Oracle's dictionary in oracle/dictionary.sql.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
base=${DB_DIR:-/tmp/dataoutin-db}
me=$(id -un)

start() { # name port server-options...
  local dir=$base/$1 port=$2
  shift 2
  mariadb-admin --no-defaults -S "$dir/sock" ping >/dev/null 2>&1 && return 0
  if [ ! -d "$dir/data" ]; then
    mkdir -p "$dir"
    mariadb-install-db --no-defaults --user="$me" --datadir="$dir/data" \
      --auth-root-authentication-method=normal --skip-test-db >"$dir/install.log"
  fi
  mariadbd --no-defaults --user="$me" --datadir="$dir/data" --socket="$dir/sock" --pid-file="$dir/pid" \
    --port="$port" --bind-address=127.0.0.1 --character-set-server=utf8mb4 --log-error="$dir/err.log" "$@" 2>>"$dir/err.log" &
  for _ in $(seq 60); do
    mariadb-admin --no-defaults -S "$dir/sock" ping >/dev/null 2>&1 && return 0
    sleep 1
  done
  cat "$dir/err.log" >&2
  exit 1
}

sql() { # name: runs standard input as root, before or after root's password is set
  local pass=-proot
  mariadb --no-defaults -S "$base/$1/sock" -uroot $pass -e 'SELECT 1' >/dev/null 2>&1 || pass=
  mariadb --no-defaults -S "$base/$1/sock" -uroot $pass
}

start mysql 3306
start oracle 1521 --sql-mode=ORACLE

sql mysql <<'SQL'
ALTER USER root@localhost IDENTIFIED BY 'root';
CREATE USER IF NOT EXISTS root@'127.0.0.1' IDENTIFIED BY 'root';
GRANT ALL ON *.* TO root@'127.0.0.1' WITH GRANT OPTION;
CREATE DATABASE IF NOT EXISTS spzlzd;
SQL

{
  cat <<'SQL'
ALTER USER root@localhost IDENTIFIED BY 'root';
CREATE DATABASE IF NOT EXISTS orcl;
CREATE USER IF NOT EXISTS scott@'%' IDENTIFIED BY 'tiger';
GRANT ALL ON orcl.* TO scott@'%';
USE orcl;
SQL
  cat "$here/oracle/dictionary.sql"
} | sql oracle
echo "databases up: MySQL 127.0.0.1:3306, Oracle stand-in 127.0.0.1:1521"
