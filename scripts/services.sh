#!/usr/bin/env bash
# Starts (or stops) the local servers the program and its tests use: MariaDB with the
# schema, then every scripts/services.d/*.sh part (storage servers, stand-ins ...).
# Usage: scripts/services.sh start|stop|install
set -e
source "$(dirname "$0")/env.sh"

APT_PACKAGES="mono-complete mono-fastcgi-server4 nginx-light mariadb-server odbc-mariadb unixodbc ca-certificates-mono libcurl4-openssl-dev gcc"

install() {
  local missing=""
  for p in $APT_PACKAGES; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
  if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing >/dev/null
  fi
}

db_start() {
  if ! mysqladmin --protocol=socket ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
    (mysqld_safe --bind-address=127.0.0.1 --port=$DB_PORT >"$RUN/mariadb.log" 2>&1 &)
    for i in $(seq 60); do mysqladmin --protocol=socket ping >/dev/null 2>&1 && break; sleep 1; done
  fi
  # DB_RESET=1 (the build-and-test command) starts both databases empty.
  [ -n "$DB_RESET" ] && mysql --protocol=socket -e "DROP DATABASE IF EXISTS $DB_NAME; DROP DATABASE IF EXISTS platform;"
  mysql --protocol=socket -e "CREATE DATABASE IF NOT EXISTS $DB_NAME CHARACTER SET utf8mb4;
    CREATE DATABASE IF NOT EXISTS platform CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
    CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
    GRANT ALL ON *.* TO '$DB_USER'@'localhost'; GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1';"
  mysql --protocol=socket "$DB_NAME" < "$ROOT/landevo.sforce.webapp/schema.sql"
}

db_stop() { mysqladmin --protocol=socket shutdown 2>/dev/null || true; }

for f in "$(dirname "$0")"/services.d/*.sh; do [ -e "$f" ] && source "$f"; done
parts() { for f in "$(dirname "$0")"/services.d/*.sh; do [ -e "$f" ] && basename "$f" .sh; done; }

case "${1:-start}" in
  install) install ;;
  start) install; db_start; for p in $(parts); do "${p}_start"; done ;;
  stop) for p in $(parts); do "${p}_stop" || true; done; db_stop ;;
esac
