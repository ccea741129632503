#!/usr/bin/env bash
# Installs what the site needs from Debian's packages, when it is not there yet.
set -e
packages="mono-fastcgi-server4 mono-mcs libmono-sqlite4.0-cil libmono-system-web-extensions4.0-cil sqlite3 nginx-light python3-aiosmtpd"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
