#!/usr/bin/env bash
# Starts PostgreSQL and creates the role and database of the settings (web/web.config), then the tables.
set -euo pipefail
cd "$(dirname "$0")/.."
if [ "$(id -u)" -eq 0 ]; then SUDO=""; AS_POSTGRES="runuser -u postgres --"; else SUDO="sudo"; AS_POSTGRES="sudo -u postgres"; fi
$SUDO service postgresql start
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
$AS_POSTGRES psql -q -v ON_ERROR_STOP=1 -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'mailmensaje') THEN CREATE ROLE mailmensaje LOGIN PASSWORD 'mailmensaje'; END IF; END \$\$;"
$AS_POSTGRES psql -tA -c "SELECT 1 FROM pg_database WHERE datname = 'mailmensaje'" | grep -q 1 || $AS_POSTGRES createdb -O mailmensaje -E UTF8 -T template0 --locale=C mailmensaje
PGPASSWORD=mailmensaje PGOPTIONS="-c client_min_messages=warning" psql -q -h 127.0.0.1 -U mailmensaje -d mailmensaje -v ON_ERROR_STOP=1 -f src/schema.sql
