#!/usr/bin/env bash
# Installs, starts the site on a fresh database, runs the tests and stops what it started.
set -e
cd "$(dirname "$0")"
./install.sh
./stop.sh
rm -f src/App_Data/hr.db
./start.sh
trap ./stop.sh EXIT
curl -s -o run/warmup.html --retry 60 --retry-connrefused --retry-delay 1 http://127.0.0.1:8080/Login.aspx
MAILDIR="$PWD/run/mail/new" dotnet test tests
