# SMTP sink for the platform's mail (sourced by scripts/services.sh): npm smtp-server on
# 127.0.0.1:2525, no authentication; every message received is kept as a file
# $RUN/mail/<time>-<n>.eml. The web.config files point their mail settings here.
MAIL_DIR="$RUN/mail" MAIL_PORT=2525

mail_start() {
  mkdir -p "$MAIL_DIR"
  if [ -f "$RUN/mail-sink.pid" ] && kill -0 "$(cat "$RUN/mail-sink.pid")" 2>/dev/null; then return 0; fi
  command -v npm >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends nodejs npm >/dev/null; }
  [ -d "$RUN/mail-sink/node_modules/smtp-server" ] ||
    npm install --silent --no-audit --no-fund --prefix "$RUN/mail-sink" smtp-server@3.21.6 >/dev/null
  cat >"$RUN/mail-sink/sink.js" <<'JS'
const fs = require('fs'), path = require('path');
const { SMTPServer } = require('smtp-server');
const dir = process.argv[2], port = +process.argv[3];
let n = 0;
new SMTPServer({
  authOptional: true, allowInsecureAuth: true, disabledCommands: ['STARTTLS'],
  onAuth(auth, session, cb) { cb(null, { user: auth.username }); }, // a sink: any login is taken
  onData(stream, session, done) {
    const file = path.join(dir, `${Date.now()}-${++n}.eml`);
    stream.pipe(fs.createWriteStream(file)).on('finish', () => done());
  }
}).listen(port, '127.0.0.1');
JS
  nohup node "$RUN/mail-sink/sink.js" "$MAIL_DIR" "$MAIL_PORT" >"$RUN/mail-sink.log" 2>&1 &
  echo $! >"$RUN/mail-sink.pid"
  for i in $(seq 20); do (exec 3<>"/dev/tcp/127.0.0.1/$MAIL_PORT") 2>/dev/null && return 0; sleep 0.5; done
  echo "mail: port $MAIL_PORT did not open" >&2; return 1
}

mail_stop() {
  [ -f "$RUN/mail-sink.pid" ] && kill "$(cat "$RUN/mail-sink.pid")" 2>/dev/null || true
  rm -f "$RUN/mail-sink.pid"
}
