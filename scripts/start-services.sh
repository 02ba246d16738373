#!/usr/bin/env bash
# Starts what the tests and the example need: a MariaDB server on loopback with the database
# shop and the user dbsview (password dbsview), holding the example's Orders table, and the
# example's Access file, a SQLite file named C:\shop.mdb in the working directory; and CUPS with
# the default printer PDF (cups-pdf, which writes each job as a PDF file to ~/PDF).
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mariadbd-safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for i in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS shop CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'dbsview'@'%' IDENTIFIED BY 'dbsview';
  CREATE USER IF NOT EXISTS 'dbsview'@'localhost' IDENTIFIED BY 'dbsview';
  GRANT ALL ON shop.* TO 'dbsview'@'%'; GRANT ALL ON shop.* TO 'dbsview'@'localhost';"
mariadb shop < "$here/example/shop.sql"
rm -f 'C:\shop.mdb' && sqlite3 'C:\shop.mdb' < "$here/example/shop.sql"
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  cupsd
  for i in $(seq 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
