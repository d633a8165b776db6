#!/bin/bash
# Starts MariaDB on this machine, creates the database and its user (see App.config) and loads db/schema.sql.
cd "$(dirname "$0")"
(service mariadb start || (mysqld_safe --user=mysql >/dev/null 2>&1 &)) >/dev/null 2>&1
for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql -e "CREATE DATABASE IF NOT EXISTS atworkflow; CREATE USER IF NOT EXISTS 'at'@'127.0.0.1' IDENTIFIED BY 'at';
 CREATE USER IF NOT EXISTS 'at'@'localhost' IDENTIFIED BY 'at'; GRANT ALL ON atworkflow.* TO 'at'@'127.0.0.1';
 GRANT ALL ON atworkflow.* TO 'at'@'localhost';" || exit 1
[ -f schema.sql ] && mysql atworkflow < schema.sql
exit 0
