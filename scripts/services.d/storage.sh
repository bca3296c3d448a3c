# Storage servers for part 002 (sourced by scripts/services.sh): vsftpd (FTP and explicit FTPS
# on one port, self-signed certificate), sshd with internal-sftp, and s3rver. All on loopback,
# data under $RUN/storage. One local user (data, not keys) logs in to FTP, FTPS and SFTP.
STORAGE_DIR="$RUN/storage"
STORAGE_USER=landevostore STORAGE_PASS=landevostore
STORAGE_FTP_PORT=2121 STORAGE_SFTP_PORT=2222 STORAGE_S3_PORT=4568 STORAGE_S3_BUCKET=landevo

storage_install() {
  local missing=""
  for p in vsftpd openssh-server libcurl4-openssl-dev gcc openssl; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  command -v npm >/dev/null || missing="$missing nodejs npm"
  if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing >/dev/null
  fi
  [ -x "$RUN/s3rver/node_modules/.bin/s3rver" ] || npm install --silent --no-audit --no-fund --prefix "$RUN/s3rver" s3rver@3.7.1 >/dev/null
}

storage_running() { [ -f "$STORAGE_DIR/$1.pid" ] && kill -0 "$(cat "$STORAGE_DIR/$1.pid")" 2>/dev/null; }

storage_wait_port() { for i in $(seq 30); do (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0; sleep 0.5; done; echo "storage: port $1 did not open" >&2; return 1; }

storage_start() {
  storage_install
  mkdir -p "$STORAGE_DIR/home" "$STORAGE_DIR/s3" /var/run/vsftpd/empty /run/sshd
  id -u "$STORAGE_USER" >/dev/null 2>&1 || useradd -M -s /bin/sh "$STORAGE_USER"
  usermod -d "$STORAGE_DIR/home" "$STORAGE_USER" >/dev/null 2>&1 || true
  echo "$STORAGE_USER:$STORAGE_PASS" | chpasswd
  chown "$STORAGE_USER" "$STORAGE_DIR/home"
  chmod 755 "$STORAGE_DIR/home"

  if ! storage_running vsftpd; then
    [ -f "$STORAGE_DIR/ftps.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1" \
      -keyout "$STORAGE_DIR/ftps.pem" -out "$STORAGE_DIR/ftps.pem" >/dev/null 2>&1
    cat >"$STORAGE_DIR/vsftpd.conf" <<CONF
listen=YES
listen_address=127.0.0.1
listen_port=$STORAGE_FTP_PORT
background=NO
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=30100
pasv_max_port=30199
connect_from_port_20=NO
ftp_data_port=2020
seccomp_sandbox=NO
isolate=NO
isolate_network=NO
pam_service_name=vsftpd
secure_chroot_dir=/var/run/vsftpd/empty
ssl_enable=YES
allow_anon_ssl=NO
force_local_logins_ssl=NO
force_local_data_ssl=NO
require_ssl_reuse=NO
strict_ssl_read_eof=NO
strict_ssl_write_shutdown=NO
rsa_cert_file=$STORAGE_DIR/ftps.pem
rsa_private_key_file=$STORAGE_DIR/ftps.pem
xferlog_enable=YES
vsftpd_log_file=$STORAGE_DIR/vsftpd.log
CONF
    (setsid vsftpd "$STORAGE_DIR/vsftpd.conf" >>"$STORAGE_DIR/vsftpd.out" 2>&1 & echo $! >"$STORAGE_DIR/vsftpd.pid")
    storage_wait_port $STORAGE_FTP_PORT
  fi

  if ! storage_running sshd; then
    [ -f "$STORAGE_DIR/ssh_host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N "" -f "$STORAGE_DIR/ssh_host_ed25519_key"
    cat >"$STORAGE_DIR/sshd_config" <<CONF
ListenAddress 127.0.0.1
Port $STORAGE_SFTP_PORT
HostKey $STORAGE_DIR/ssh_host_ed25519_key
PidFile $STORAGE_DIR/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
PubkeyAuthentication no
UsePAM no
StrictModes no
AllowUsers $STORAGE_USER
Subsystem sftp internal-sftp
ForceCommand internal-sftp
CONF
    /usr/sbin/sshd -f "$STORAGE_DIR/sshd_config" -E "$STORAGE_DIR/sshd.log"
    storage_wait_port $STORAGE_SFTP_PORT
  fi

  if ! storage_running s3rver; then
    # The v20 service's InitPartUpload signs with its own placeholder key pair and bucket: the local
    # server knows that pair too (one more key pair of its account) and has that bucket (lower case, as AmazonS3Storage names it).
    local s3rver="$RUN/s3rver/node_modules/s3rver"
    (setsid node -e "require('$s3rver/lib/models/account').DUMMY_ACCOUNT.createKeyPair('YOUR_AWS_ACCESS_KEY_ID', 'YOUR_AWS_SECRET_ACCESS_KEY'); require('$s3rver/bin/s3rver.js')" \
      s3rver -d "$STORAGE_DIR/s3" -a 127.0.0.1 -p $STORAGE_S3_PORT --silent \
      --configure-bucket $STORAGE_S3_BUCKET --configure-bucket your_s3_bucket_name >>"$STORAGE_DIR/s3rver.log" 2>&1 & echo $! >"$STORAGE_DIR/s3rver.pid")
    storage_wait_port $STORAGE_S3_PORT
  fi
  echo "storage: FTP/FTPS 127.0.0.1:$STORAGE_FTP_PORT, SFTP 127.0.0.1:$STORAGE_SFTP_PORT, S3 http://127.0.0.1:$STORAGE_S3_PORT (bucket $STORAGE_S3_BUCKET), user $STORAGE_USER"
}

storage_stop() {
  for s in vsftpd sshd s3rver; do
    storage_running $s && kill "$(cat "$STORAGE_DIR/$s.pid")"
    rm -f "$STORAGE_DIR/$s.pid"
  done
  return 0
}
