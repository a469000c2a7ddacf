#!/bin/bash
# Installs MariaDB when absent and starts a server of our own on 127.0.0.1 (own data directory,
# lower_case_table_names=1), unless one of ours is already up. Settings come from the environment:
# ENT_DB_HOST, ENT_DB_PORT, ENT_DB_USER, ENT_DB_PASSWORD, ENT_DB_DIR.
set -e
export ENT_DB_HOST=${ENT_DB_HOST:-127.0.0.1} ENT_DB_PORT=${ENT_DB_PORT:-3306}
export ENT_DB_USER=${ENT_DB_USER:-ent} ENT_DB_PASSWORD=${ENT_DB_PASSWORD:-ent}
ENT_DB_DIR=${ENT_DB_DIR:-/tmp/enterprise-mariadb}
if ! command -v mariadbd >/dev/null && [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
SOCK=$ENT_DB_DIR/mysqld.sock
if [ -S "$SOCK" ] && mariadb-admin -S "$SOCK" -uroot ping >/dev/null 2>&1; then return 0 2>/dev/null || exit 0; fi
if [ ! -d "$ENT_DB_DIR/data/mysql" ]; then
  mkdir -p "$ENT_DB_DIR/data"; chown -R mysql:mysql "$ENT_DB_DIR" 2>/dev/null || true
  mariadb-install-db --user=mysql --datadir="$ENT_DB_DIR/data" --auth-root-authentication-method=socket >/dev/null
fi
chown -R mysql:mysql "$ENT_DB_DIR" 2>/dev/null || true
/usr/sbin/mariadbd --no-defaults --user=mysql --datadir="$ENT_DB_DIR/data" --socket="$SOCK" \
  --pid-file="$ENT_DB_DIR/mysqld.pid" --bind-address=127.0.0.1 --port="$ENT_DB_PORT" \
  --lower_case_table_names=1 --character-set-server=latin1 --collation-server=latin1_spanish_ci \
  --log-error="$ENT_DB_DIR/error.log" >/dev/null 2>&1 &
for i in $(seq 1 60); do mariadb-admin -S "$SOCK" -uroot ping >/dev/null 2>&1 && break; sleep 0.5; done
mariadb -S "$SOCK" -uroot -e "CREATE USER IF NOT EXISTS '$ENT_DB_USER'@'127.0.0.1' IDENTIFIED BY '$ENT_DB_PASSWORD';
  CREATE USER IF NOT EXISTS '$ENT_DB_USER'@'localhost' IDENTIFIED BY '$ENT_DB_PASSWORD';
  GRANT ALL ON *.* TO '$ENT_DB_USER'@'127.0.0.1' WITH GRANT OPTION; GRANT ALL ON *.* TO '$ENT_DB_USER'@'localhost' WITH GRANT OPTION;"
