#!/usr/bin/env bash
# Starts the site; "bash start.sh test" also runs tests/, then stops it.
set -e
cd "$(dirname "$0")"
run=/tmp/thechefday && mkdir -p $run
pkill -f "fastcgi-mono-server4|$run/nginx" || true
mysqladmin ping >/dev/null 2>&1 || { service mariadb start; db=1; }
# The MySQL connector 6.9.5 fails on MariaDB 10.11's NULL collation ids.
mysql -e "SET GLOBAL old_mode='NO_NULL_COLLATION_IDS'"
mysql -e "USE thechefday" 2>/dev/null || mysql < schema.sql
dotnet build src
fastcgi-mono-server4 /applications=/:$PWD/src/ /socket=tcp:127.0.0.1:9000 >$run/mono.log 2>&1 &
mono=$!
cat > $run/nginx.conf <<CONF
pid $run/nginx.pid; events {}
http { client_max_body_size 4m; server { listen 127.0.0.1:8080; root $PWD/src; location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param HTTP_HOST \$host:\$server_port;
  fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:9000; } } }
CONF
nginx -c $run/nginx.conf
for i in {1..60}; do curl -sf http://127.0.0.1:8080/ >/dev/null && break; sleep 2; done
echo "The site is on http://127.0.0.1:8080/"
[ "$1" = test ] || exit 0
trap 'nginx -c $run/nginx.conf -s stop; kill $mono; [ -z "$db" ] || service mariadb stop' EXIT
dotnet test tests
