#!/bin/bash
# Starts what the till needs when it is not running: MariaDB on 127.0.0.1:3306 from a data folder of
# its own, with db/schema.sql loaded the first time into jalveno, jalveno_zb and any database named
# as an argument; and CUPS with the cups-pdf queue PDF as the default printer.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
DATA=${JALVENO_DATA:-$HOME/.jalveno}
SOCK="$DATA/mysql.sock"
SQL="mysql --socket=$SOCK -u$(id -un)"
mkdir -p "$DATA"
if ! mysqladmin --socket="$SOCK" -u"$(id -un)" ping >/dev/null 2>&1; then
    [ -d "$DATA/mysql/mysql" ] || mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$DATA/mysql" >"$DATA/install.log" 2>&1
    mariadbd --no-defaults --user="$(id -un)" --datadir="$DATA/mysql" --socket="$SOCK" --port=3306 --bind-address=127.0.0.1 \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$DATA/mysql.log" 2>&1 &
    for i in $(seq 60); do mysqladmin --socket="$SOCK" -u"$(id -un)" ping >/dev/null 2>&1 && break; sleep 1; done
    $SQL -e "CREATE USER IF NOT EXISTS 'jalveno'@'%' IDENTIFIED BY 'jalveno'; GRANT ALL ON *.* TO 'jalveno'@'%'; DELETE FROM mysql.global_priv WHERE User=''; FLUSH PRIVILEGES;"
fi
for db in jalveno jalveno_zb "$@"; do
    if ! $SQL -e "USE $db" 2>/dev/null; then
        $SQL -e "CREATE DATABASE $db CHARACTER SET utf8mb4"
        $SQL "$db" <"$ROOT/db/schema.sql"
    fi
done
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
