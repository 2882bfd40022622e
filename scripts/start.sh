#!/usr/bin/env bash
# Starts the site: database up, build into web/bin, Mono's FastCGI server behind nginx.
# Address: http://127.0.0.1:8480/mailmensaje.aspx?<Mode>,<EmpresaId>,<MailMensajeId>
set -euo pipefail
cd "$(dirname "$0")/.."
ROOT=$(pwd)
RUN=$ROOT/run
bash scripts/db.sh
dotnet build MailMensaje.sln -nologo -v q
cp stubs/gxgral.js web/
mkdir -p "$RUN/tmp"
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
error_log $RUN/nginx-error.log;
pid $RUN/nginx.pid;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp/body;
  fastcgi_temp_path $RUN/tmp/fastcgi;
  proxy_temp_path $RUN/tmp/proxy;
  uwsgi_temp_path $RUN/tmp/uwsgi;
  scgi_temp_path $RUN/tmp/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:8480;
    root $ROOT/web;
    location / {
      fastcgi_pass 127.0.0.1:9480;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$ROOT/web" /socket=tcp:127.0.0.1:9480 > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" -p "$RUN"
for i in $(seq 90); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8480/signin.aspx)" = 200 ] && { echo "Site: http://127.0.0.1:8480/"; exit 0; }
  sleep 1
done
echo "The site did not start; see $RUN/fastcgi.log" >&2
exit 1
