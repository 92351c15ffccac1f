#!/usr/bin/env bash
# ./run.sh start  builds and serves the install wizard on http://127.0.0.1:8080/ until stopped (Ctrl+C)
# ./run.sh test   builds, starts MariaDB and the site, runs the tests, stops what it started
set -u
cd "$(dirname "$0")"
ROOT=$PWD
SITE=$ROOT/src/Install
RUN=$ROOT/.run
DB_PASSWORD=solvino
PACKAGES="mono-complete libmono-system-web-mvc3.0-cil mariadb-server mono-fastcgi-server4 nginx-light"
STARTED_DB=
FASTCGI=

install() {
  dpkg -s $PACKAGES >/dev/null 2>&1 && return
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
}

start_db() {
  if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start || return 1
    STARTED_DB=1
  fi
  # root keeps its socket login and gets the password the install form asks for
  mysql -uroot -e "ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('$DB_PASSWORD')"
}

start_site() {
  mkdir -p "$RUN"
  cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $SITE;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
  fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 &
  FASTCGI=$!
  nginx -c "$RUN/nginx.conf" || return 1
  for _ in $(seq 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Install/InstallComplete && return 0
    sleep 1
  done
  echo "the site did not answer: see $RUN/fastcgi.log" >&2
  return 1
}

stop() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
  [ -n "$FASTCGI" ] && kill "$FASTCGI" 2>/dev/null
  [ -n "$STARTED_DB" ] && service mariadb stop >/dev/null
}

case "${1:-}" in
  start|test) ;;
  *) echo "usage: ./run.sh start|test" >&2; exit 2 ;;
esac
trap stop EXIT
trap 'exit 130' INT TERM
install || exit 1
npm install --no-audit --no-fund || exit 1
if [ "$1" = test ]; then
  dotnet build tests/SolviNo.Tests || exit 1
else
  dotnet build src/SolviNo/SolviNo.csproj || exit 1
fi
start_db || exit 1
start_site || exit 1
if [ "$1" = test ]; then
  dotnet test --no-build tests/SolviNo.Tests
else
  echo "The install wizard: http://127.0.0.1:8080/ (Ctrl+C stops it)"
  wait "$FASTCGI"
fi
