# Shared settings for the start command, the services and CI (sourced).
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="$ROOT/run"                     # pid files, logs, sockets, server data (ignored by git)
mkdir -p "$RUN"
export MONO_IOMAP=all
export DB_NAME=landevo DB_USER=landevo DB_PASS=landevo DB_PORT=3306
export DB_ODBC="Driver={MariaDB Unicode};Server=127.0.0.1;Port=$DB_PORT;Database=$DB_NAME;Uid=$DB_USER;Pwd=$DB_PASS;Option=3;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES'"
export WEB_PORT=${WEB_PORT:-8080} FCGI_PORT=${FCGI_PORT:-9000}   # other ports let a second checkout serve beside this one
export PLATFORM_FCGI_PORT=${PLATFORM_FCGI_PORT:-$((FCGI_PORT + 1))}   # the platform's own host
