# Azure Blob for the platform's Azure storage settings (sourced by scripts/services.sh): Azurite
# from npm, the Blob service only, on 127.0.0.1:10000 with its development account
# devstoreaccount1. The account is reached by host name, as on Azure, so that the code's signed
# resource (/account/container) matches: the start maps devstoreaccount1.blob.localhost to
# loopback in /etc/hosts, and a storage setting's Server is
# http://{!account-name}.blob.localhost:10000/. The container landevo is made at the start (as the
# S3 bucket is). Data under $RUN/azurite/data.
AZURITE_PORT=10000 AZURITE_HOST=devstoreaccount1.blob.localhost AZURITE_CONTAINER=landevo
# Azurite's published development key of devstoreaccount1.
AZURITE_KEY=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==

azurite_install() {
  command -v npm >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends nodejs npm >/dev/null; }
  [ -x "$RUN/azurite/node_modules/.bin/azurite-blob" ] ||
    npm install --silent --no-audit --no-fund --prefix "$RUN/azurite" azurite@3.37.0 >/dev/null
}

azurite_start() {
  azurite_install
  mkdir -p "$RUN/azurite/data"
  awk -v h="$AZURITE_HOST" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) f = 1 } END { exit !f }' /etc/hosts ||
    echo "127.0.0.1 $AZURITE_HOST" >> /etc/hosts
  if [ -f "$RUN/azurite.pid" ] && kill -0 "$(cat "$RUN/azurite.pid")" 2>/dev/null; then return 0; fi
  (setsid "$RUN/azurite/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort "$AZURITE_PORT" \
    --location "$RUN/azurite/data" --skipApiVersionCheck --loose --silent >>"$RUN/azurite.log" 2>&1 & echo $! >"$RUN/azurite.pid")
  for i in $(seq 40); do (exec 3<>"/dev/tcp/127.0.0.1/$AZURITE_PORT") 2>/dev/null && break; sleep 0.5; done
  (exec 3<>"/dev/tcp/127.0.0.1/$AZURITE_PORT") 2>/dev/null || { echo "azurite: port $AZURITE_PORT did not open" >&2; return 1; }
  azurite_container "$AZURITE_CONTAINER"
}

# Creates a container (Shared Key signed; 409 when it is there already).
azurite_container() {
  local date sig
  date=$(LC_ALL=C date -u '+%a, %d %b %Y %H:%M:%S GMT')
  sig=$(printf 'PUT\n\n\n\n\n\n\n\n\n\n\n\nx-ms-date:%s\nx-ms-version:2019-02-02\n/devstoreaccount1/%s\nrestype:container' "$date" "$1" |
    openssl dgst -sha256 -mac HMAC -macopt "hexkey:$(echo "$AZURITE_KEY" | base64 -d | od -An -tx1 | tr -d ' \n')" -binary | base64)
  curl -s -o /dev/null -X PUT -H "x-ms-date: $date" -H "x-ms-version: 2019-02-02" -H "Content-Length: 0" \
    -H "Authorization: SharedKey devstoreaccount1:$sig" "http://$AZURITE_HOST:$AZURITE_PORT/$1?restype=container"
}

azurite_stop() {
  [ -f "$RUN/azurite.pid" ] && kill "$(cat "$RUN/azurite.pid")" 2>/dev/null || true
  rm -f "$RUN/azurite.pid"
}
