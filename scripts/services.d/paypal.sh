# PayPal stand-in (stubs/paypal, answers unpaid) on 127.0.0.1:8090 (web.config PaypalUrl); sourced by scripts/services.sh.
PAYPAL_PORT="${PAYPAL_PORT:-8090}"
PAYPAL_RUN="$RUN/paypal"

paypal_start() {
  command -v node >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends nodejs >/dev/null; }
  mkdir -p "$PAYPAL_RUN"
  local pidf="$PAYPAL_RUN/paypal.pid"
  if ! { [ -s "$pidf" ] && kill -0 "$(cat "$pidf")" 2>/dev/null; }; then
    (PAYPAL_PORT="$PAYPAL_PORT" nohup node "$ROOT/stubs/paypal/server.js" >"$PAYPAL_RUN/paypal.log" 2>&1 & echo $! >"$pidf")
  fi
  for i in $(seq 20); do
    curl -s -o /dev/null "http://127.0.0.1:$PAYPAL_PORT/cgi-bin/webscr" && return 0
    sleep 0.5
  done
  echo "paypal stand-in did not start; see $PAYPAL_RUN/paypal.log" >&2
  return 1
}

paypal_stop() {
  local pidf="$PAYPAL_RUN/paypal.pid"
  [ -s "$pidf" ] && kill "$(cat "$pidf")" 2>/dev/null
  rm -f "$pidf"
}
