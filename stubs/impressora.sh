#!/usr/bin/env bash
# Stand-in for the receipt printer, a device: a raw CUPS queue named Cupom whose device is a file
# (/dev/null), made the default printer, so that System.Drawing's printing under Mono has a printer.
# Run as root: it installs Debian's cups-daemon and cups-client where they are missing and starts cupsd.
set -euo pipefail
if ! command -v cupsd >/dev/null || ! command -v lpadmin >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y cups-daemon cups-client
fi
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
pidof cupsd >/dev/null || cupsd
for i in $(seq 30); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 1; done
lpadmin -p Cupom -E -v file:///dev/null -m raw
lpadmin -d Cupom
