#!/usr/bin/env bash
# Run as root: installs what the project needs from Debian's packages, starts MariaDB, creates the
# database and the user that the App.config files name, and loads db/courts.sql. Running it again is harmless.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v mariadb >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mariadb-server xvfb >/dev/null
fi
service mariadb start >/dev/null
mariadb -e "CREATE DATABASE IF NOT EXISTS CourtsIndexing CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'courts'@'localhost' IDENTIFIED BY 'courts';
    GRANT ALL ON CourtsIndexing.* TO 'courts'@'localhost';"
mariadb CourtsIndexing < db/courts.sql
