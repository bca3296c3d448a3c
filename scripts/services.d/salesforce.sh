# Salesforce stand-in (stubs/salesforce) and licensing stand-in (stubs/licensing); sourced by scripts/services.sh.
# Maps the Salesforce host name to loopback, makes a self-signed certificate for it that Mono trusts, then starts
# both node servers. Idempotent: a running server is left alone.
SF_HOSTS="${SF_HOSTS:-test.salesforce.com test.my.salesforce.com}"   # the proxy's default URL and web.config's
SF_HOST="${SF_HOSTS%% *}"
SF_PORT="${SF_PORT:-443}"
LICENSING_PORT="${LICENSING_PORT:-8091}"
SF_RUN="$RUN/salesforce"

salesforce_install() {
  local missing=""
  for p in nodejs openssl ca-certificates ca-certificates-mono; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
  command -v node >/dev/null && missing="${missing/ nodejs/}"
  if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing >/dev/null
  fi
}

salesforce_cert() {
  mkdir -p "$SF_RUN"
  local h san=""
  for h in $SF_HOSTS; do
    awk -v h="$h" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) f = 1 } END { exit !f }' /etc/hosts ||
      echo "127.0.0.1 $h" >> /etc/hosts
    san="$san,DNS:$h"
  done
  san="${san#,}"
  if [ ! -s "$SF_RUN/server.crt" ] || [ "$(cat "$SF_RUN/server.san" 2>/dev/null)" != "$san" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=$SF_HOST" \
      -addext "subjectAltName=$san" -addext "basicConstraints=critical,CA:TRUE" \
      -keyout "$SF_RUN/server.key" -out "$SF_RUN/server.crt" 2>/dev/null
    echo "$san" > "$SF_RUN/server.san"
  fi
  local trusted=/usr/local/share/ca-certificates/landevo-salesforce-standin.crt
  if ! cmp -s "$SF_RUN/server.crt" "$trusted"; then
    cp "$SF_RUN/server.crt" "$trusted"
    update-ca-certificates >/dev/null 2>&1
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null
  fi
}

salesforce_run() { # name script env...
  local name=$1 script=$2; shift 2
  local pidf="$SF_RUN/$name.pid"
  if [ -s "$pidf" ] && kill -0 "$(cat "$pidf")" 2>/dev/null; then return 0; fi
  (env "$@" nohup node "$script" >"$SF_RUN/$name.log" 2>&1 & echo $! >"$pidf")
}

salesforce_start() {
  salesforce_install
  salesforce_cert
  salesforce_run salesforce "$ROOT/stubs/salesforce/server.js" SF_HOST="$SF_HOST" SF_PORT="$SF_PORT" SF_CERT_DIR="$SF_RUN" SF_DATA="$SF_RUN/data.json"
  salesforce_run licensing "$ROOT/stubs/licensing/server.js" LICENSING_PORT="$LICENSING_PORT"
  for i in $(seq 30); do
    curl -sk -o /dev/null "https://$SF_HOST:$SF_PORT/" && curl -s -o /dev/null "http://127.0.0.1:$LICENSING_PORT/" && return 0
    sleep 0.5
  done
  echo "salesforce stand-in did not start; see $SF_RUN/*.log" >&2
  return 1
}

salesforce_stop() {
  for name in salesforce licensing; do
    local pidf="$SF_RUN/$name.pid"
    if [ -s "$pidf" ] && kill "$(cat "$pidf")" 2>/dev/null; then
      for i in $(seq 20); do kill -0 "$(cat "$pidf")" 2>/dev/null || break; sleep 0.25; done
    fi
    rm -f "$pidf"
  done
  return 0
}
