#!/usr/bin/env bash
# Sets up what PartyManager needs on Debian, then runs its tests ("test") or the program ("start").
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-start}

# Debian packages: Mono for the forms, Xvfb for a display, MariaDB and its ODBC driver, a CJK font.
packages="mono-devel libgdiplus xvfb xauth mariadb-server odbc-mariadb unixodbc fonts-wqy-microhei gcc"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $packages
fi

# MariaDB: started if it is not running, with a user for the program and one database for the
# program and one for the tests.
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start
fi
mysql -e "CREATE DATABASE IF NOT EXISTS partymanager; CREATE DATABASE IF NOT EXISTS partymanager_test;
CREATE USER IF NOT EXISTS 'party'@'localhost' IDENTIFIED BY 'party';
GRANT ALL ON partymanager.* TO 'party'@'localhost'; GRANT ALL ON partymanager_test.* TO 'party'@'localhost';"
# The program's database gets the schema once; the tests' one afresh on every run.
if [ "$(mysql -N -e "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='partymanager'")" = 0 ]; then
    mysql partymanager < src/schema.sql
fi

if [ "$mode" = test ]; then
    mysql partymanager_test < src/schema.sql
    xvfb-run -a dotnet test tests/PartyManager.Tests.csproj
else
    dotnet build src/PartyManager.csproj
    cd src/bin/Debug/net48
    if [ -n "${DISPLAY:-}" ]; then exec mono PartyManager.exe; else exec xvfb-run -a mono PartyManager.exe; fi
fi
