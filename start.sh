#!/bin/bash
# Starts every web app of the project behind nginx and fastcgi-mono-server4 on 127.0.0.1:$PORT
# (default 8080), the WCF service UslugaWpisy of 004 on 127.0.0.1:$WCF_PORT (default PORT+1) and the
# mail stand-in on 127.0.0.1:2525. Build first: dotnet build Backend.slnx. Ctrl-C (or SIGTERM) stops
# only what it started.
# Files that the apps name with Windows paths (d:\KsiegaGosci.log, ...) land in the current directory.
set -e
PORT=${PORT:-8080}
WCF_PORT=${WCF_PORT:-$((PORT + 1))}
here=$(cd "$(dirname "$0")" && pwd)
run=$(mktemp -d)
apps="001_WebApplication1:001_WebApplication1/src
      002_JezykCS:002_JezykCS/src
      003_KsiegaGosci:003_KsiegaGosci/src
      005_Zdjecia:005_Zdjecia/src
      006_ParaDemo:006_ParaDemo/src/ParaDemo
      007_Zegar:007_Zegar/src"
list=""
for app in $apps; do list="$list,/${app%%:*}:$here/${app#*:}"; done

cat > "$run/nginx.conf" <<CONF
$([ "$(id -u)" = 0 ] && echo "user root;")
daemon off;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    access_log off;
    charset utf-8;
    client_max_body_size 10m;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    server {
        listen 127.0.0.1:$PORT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF

# 005_Zdjecia's database, made from App_Data/Zdjecia.sql when missing
db="$here/005_Zdjecia/src/App_Data/Zdjecia.sdf"
[ -f "$db" ] || sqlite3 "$db" < "$here/005_Zdjecia/src/App_Data/Zdjecia.sql"

pids=""
trap 'kill $pids 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 --applications="${list#,}" --socket=unix --filename="$run/fastcgi.sock" &
pids="$pids $!"
nginx -c "$run/nginx.conf" &
pids="$pids $!"
mono "$here/004_WpisyBibliotekaUslug/host/bin/WpisyHost.exe" "$WCF_PORT" &
pids="$pids $!"
# the mail of 005_Zdjecia (its web.config names 127.0.0.1:2525) lands in ./Poczta
dotnet "$here/stubs/Poczta/bin/Poczta.dll" 2525 &
pids="$pids $!"

for app in $apps; do
    for page in "$here/${app#*:}"/*.aspx; do echo "http://127.0.0.1:$PORT/${app%%:*}/$(basename "$page")"; done
done
wait
