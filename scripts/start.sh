#!/usr/bin/env bash
# The start command: installs what is missing, starts MariaDB (with the schema) and the
# other local servers, builds, then serves the site through fastcgi-mono-server4 behind
# nginx on loopback and prints the URLs.   Usage: scripts/start.sh [stop]
set -e
source "$(dirname "$0")/env.sh"

stop() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  for f in "$RUN"/fastcgi*.pid; do
    [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null && while kill -0 "$(cat "$f")" 2>/dev/null; do sleep 0.2; done || true
  done
  rm -f "$RUN/nginx.pid" "$RUN"/fastcgi*.pid
  [ -n "$NO_SERVICES" ] || "$ROOT/scripts/services.sh" stop
}

if [ "$1" = "stop" ]; then stop; exit 0; fi

[ -n "$NO_SERVICES" ] || "$ROOT/scripts/services.sh" start
[ -n "$NO_BUILD" ] || (cd "$ROOT" && dotnet build landevo.sln -nologo -v q)

# One fastcgi-mono-server4 per site root (in one host, Mono shares its thread pool between the two
# applications and a platform redirect's abort resurfaced in the site's WCF code, ending the host);
# nginx passes /platform to the second and every other request to the first.
: > "$RUN/site.log"
for app in "site /:$ROOT/landevo.sforce.webapp/web $FCGI_PORT" "platform /platform:$ROOT/Landevo.Platform/web $PLATFORM_FCGI_PORT"; do
  set -- $app
  # a host still running from an earlier start frees its port before the new one binds it
  if [ -f "$RUN/fastcgi-$1.pid" ] && kill "$(cat "$RUN/fastcgi-$1.pid")" 2>/dev/null; then
    while kill -0 "$(cat "$RUN/fastcgi-$1.pid")" 2>/dev/null; do sleep 0.2; done
  fi
  nohup fastcgi-mono-server4 /applications="$2" /socket=tcp:127.0.0.1:$3 \
    /logfile="$RUN/fastcgi-$1.log" /loglevels=Standard,Error >>"$RUN/site.log" 2>&1 &
  echo $! > "$RUN/fastcgi-$1.pid"
done

# Debian's fastcgi_params sends CONTENT_LENGTH empty on a GET, after which a Response.Redirect
# fails to end cleanly on this host (502): send it only when the request has a body, as IIS does.
sed 's/^\(fastcgi_param *CONTENT_LENGTH *\$content_length\);/\1 if_not_empty;/' /etc/nginx/fastcgi_params > "$RUN/fastcgi_params"
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/nginx-access.log;
  client_max_body_size 512m;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  server {
    listen 127.0.0.1:$WEB_PORT;
    root $ROOT/landevo.sforce.webapp/web;
    include $RUN/fastcgi_params;
    fastcgi_param PATH_INFO "";
    fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    location / { fastcgi_pass 127.0.0.1:$FCGI_PORT; }
    location /platform { fastcgi_pass 127.0.0.1:$PLATFORM_FCGI_PORT; }
    # LiveWebApplication is this site; its Licensing.asmx is the licensing stand-in's.
    location = /Licensing.asmx { proxy_pass http://127.0.0.1:${LICENSING_PORT:-8091}/Licensing.asmx; }
  }
}
CONF
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null && sleep 1 || true
nginx -c "$RUN/nginx.conf"

# Wait until the host answers (its first request runs Application_Start).
for i in $(seq 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' -m 120 "http://127.0.0.1:$WEB_PORT/errors/Error.aspx" || true)
  [ "$code" != "000" ] && [ "$code" != "502" ] && break
  sleep 1
done
echo "Site:     http://127.0.0.1:$WEB_PORT/"
echo "Platform: http://127.0.0.1:$WEB_PORT/platform/"
echo "Logs:     $RUN/site.log (Application_Start), $RUN/fastcgi-site.log, $RUN/fastcgi-platform.log, $RUN/nginx-error.log"
