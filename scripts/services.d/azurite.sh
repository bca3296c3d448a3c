# Azure Blob for the platform's Azure storage settings (sourced by scripts/services.sh): Azurite
# from npm, the Blob service only, on http://127.0.0.1:10000 with its development account
# (devstoreaccount1), path-style: a storage setting's Server is http://127.0.0.1:10000/{!account-name}/.
# Data under $RUN/azurite/data.
AZURITE_PORT=10000

azurite_install() {
  command -v npm >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends nodejs npm >/dev/null; }
  [ -x "$RUN/azurite/node_modules/.bin/azurite-blob" ] ||
    npm install --silent --no-audit --no-fund --prefix "$RUN/azurite" azurite@3.37.0 >/dev/null
}

azurite_start() {
  azurite_install
  mkdir -p "$RUN/azurite/data"
  if [ -f "$RUN/azurite.pid" ] && kill -0 "$(cat "$RUN/azurite.pid")" 2>/dev/null; then return 0; fi
  (setsid "$RUN/azurite/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort "$AZURITE_PORT" \
    --location "$RUN/azurite/data" --skipApiVersionCheck --loose --silent >>"$RUN/azurite.log" 2>&1 & echo $! >"$RUN/azurite.pid")
  for i in $(seq 40); do (exec 3<>"/dev/tcp/127.0.0.1/$AZURITE_PORT") 2>/dev/null && return 0; sleep 0.5; done
  echo "azurite: port $AZURITE_PORT did not open" >&2; return 1
}

azurite_stop() {
  [ -f "$RUN/azurite.pid" ] && kill "$(cat "$RUN/azurite.pid")" 2>/dev/null || true
  rm -f "$RUN/azurite.pid"
}
