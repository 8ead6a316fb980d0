#!/bin/bash
# ./reception.sh start   builds and starts the program
# ./reception.sh test    builds and runs the tests (on the database reception_test, made anew)
# Starts MariaDB when it is not running and loads src/schema.sql into a database that is new;
# starts Xvfb when no display is set.
set -e
cd "$(dirname "$0")"
if ! mariadb -e 'select 1' >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql /run/mysqld
  /usr/sbin/mariadbd --user=mysql >/tmp/mariadbd.log 2>&1 &
  for i in $(seq 60); do mariadb -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
fi
db=reception
[ "$1" = test ] && db=reception_test && mariadb -e "DROP DATABASE IF EXISTS $db"
if ! mariadb -e "USE $db" 2>/dev/null; then
  mariadb -e "CREATE DATABASE $db CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS reception@localhost IDENTIFIED BY 'reception', reception@'127.0.0.1' IDENTIFIED BY 'reception';
    GRANT ALL ON $db.* TO reception@localhost, reception@'127.0.0.1';"
  mariadb $db < src/schema.sql
fi
if [ -z "$DISPLAY" ]; then
  Xvfb :99 >/tmp/xvfb.log 2>&1 &
  export DISPLAY=:99
  sleep 2
fi
case "$1" in
  test) dotnet test tests -c Release ;;
  start) dotnet build src -c Release && mono src/bin/Release/net48/Reception.exe ;;
  *) echo "usage: $0 start|test"; exit 2 ;;
esac
