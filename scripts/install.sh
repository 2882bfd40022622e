#!/usr/bin/env bash
# Installs what a clean machine lacks (Mono, PostgreSQL, nginx, Debian's FastCGI server for
# Mono), starts PostgreSQL and creates the database "mailmensaje" from src/schema.sql.
set -euo pipefail
cd "$(dirname "$0")/.."
if [ "$(id -u)" -eq 0 ]; then SUDO=""; else SUDO="sudo"; fi
export DEBIAN_FRONTEND=noninteractive
$SUDO apt-get update
$SUDO apt-get install -y --no-install-recommends mono-complete postgresql nginx-light mono-fastcgi-server4 curl
bash scripts/db.sh
