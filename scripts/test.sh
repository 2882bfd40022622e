#!/usr/bin/env bash
# Builds, starts the site, runs the tests (business component and HTTP), stops the site.
set -euo pipefail
cd "$(dirname "$0")/.."
trap 'bash scripts/stop.sh' EXIT
bash scripts/start.sh
dotnet test MailMensaje.sln -nologo --no-build
