#!/usr/bin/env bash
# Starts the mail server, the Mono FastCGI server and nginx; pids, logs and mail go to run/.
set -e
cd "$(dirname "$0")"
mkdir -p run
[ -f src/App_Data/hr.db ] || sqlite3 src/App_Data/hr.db < src/App_Data/schema.sql
rm -rf run/mail
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox run/mail > run/smtp.log 2>&1 &
echo $! > run/smtp.pid
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > run/mono.log 2>&1 &
echo $! > run/mono.pid
nginx -p "$PWD/" -c nginx.conf
echo "Site: http://127.0.0.1:8080/Login.aspx"
