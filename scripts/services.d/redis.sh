# Redis for the platform's session cache (sourced by scripts/services.sh): Debian redis-server
# on 127.0.0.1:6379, no persistence. The platform's web.config chooses it with
# SessionCache = booksleeve://127.0.0.1:6379 (the BookSleeve stand-in over StackExchange.Redis).
REDIS_PORT=6379

redis_start() {
  command -v redis-server >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends redis-server >/dev/null; }
  (exec 3<>"/dev/tcp/127.0.0.1/$REDIS_PORT") 2>/dev/null && return 0
  redis-server --bind 127.0.0.1 --port "$REDIS_PORT" --save '' --appendonly no --daemonize yes \
    --pidfile "$RUN/redis.pid" --logfile "$RUN/redis.log"
  for i in $(seq 20); do (exec 3<>"/dev/tcp/127.0.0.1/$REDIS_PORT") 2>/dev/null && return 0; sleep 0.5; done
  echo "redis: port $REDIS_PORT did not open" >&2; return 1
}

redis_stop() {
  [ -f "$RUN/redis.pid" ] && kill "$(cat "$RUN/redis.pid")" 2>/dev/null || true
  rm -f "$RUN/redis.pid"
}
