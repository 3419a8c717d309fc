#!/usr/bin/env bash
# Builds and serves src/ on 127.0.0.1:PORT (8080 by default) until stopped: nginx in front of Mono's FastCGI server.
set -eu
cd "$(dirname "$0")"
port=${1:-8080}
dotnet build -nologo -v q >&2
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
user $(id -un);
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
	access_log off;
	client_body_temp_path $run;
	server {
		listen 127.0.0.1:$port;
		root $PWD/src;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_index Default.aspx;
			fastcgi_pass unix:$run/mono.sock;
		}
	}
}
CONF
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=unix --filename="$run/mono.sock" &
nginx -c "$run/nginx.conf" -p "$run" &
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
wait -n
