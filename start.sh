#!/usr/bin/env bash
# Starts the shop on this machine and stops it again on Ctrl-C:
#   1. builds the solution (skip with --no-build; the tests do, CI builds first),
#   2. starts the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1,
#   3. lays the built site out in a run folder (markup, web.config, Global.asax, App_Themes,
#      scripts, install scripts and bin/; no C# sources),
#   4. lays AgentWeb/src out the same way in the run folder (agent/),
#   5. serves both with one fastcgi-mono-server4 behind nginx on 127.0.0.1, the shop at / and
#      AgentWeb at /agent, and prints the URLs.
# A new site starts with the installer: open /install/index.aspx. AgentWeb's example page is
# /agent/admin/index.aspx; its database, agent/db/AgentWeb.db, is made on the first request.
#
# Options:     --no-build   do not build
#              --fresh      empty the run folder first (new site copy, no databases)
# Environment: SITE_PORT (8080), SQLSERVER_PORT (1433), FASTCGI_PORT (SITE_PORT+1000),
#              RUN_DIR (run/ at the repo root, git-ignored)
# The run folder holds the site copy (site/), AgentWeb's copy (agent/), the stand-in's databases
# (db/), the FastCGI log and nginx's own config, pid, logs and temp files (nginx/). The installer writes connStr into the
# copy's web.config and publishing writes .htm files there, so the work tree stays clean; a later
# run keeps the copy's web.config and the databases, so an installed shop stays installed.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
SITE_PORT="${SITE_PORT:-8080}"
SQLSERVER_PORT="${SQLSERVER_PORT:-1433}"
FASTCGI_PORT="${FASTCGI_PORT:-$((SITE_PORT + 1000))}"
RUN_DIR="${RUN_DIR:-$ROOT/run}"

build=1
fresh=0
for arg in "$@"; do
  case "$arg" in
    --no-build) build=0 ;;
    --fresh) fresh=1 ;;
    *) echo "start.sh: unknown option $arg" >&2; exit 2 ;;
  esac
done

SRC="$ROOT/Shop.UI/src"
STANDIN="$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll"
mkdir -p "$RUN_DIR"
RUN_DIR="$(cd "$RUN_DIR" && pwd)"
SITE="$RUN_DIR/site"
AGENT_SRC="$ROOT/AgentWeb/src"
AGENT="$RUN_DIR/agent"
NGINX_DIR="$RUN_DIR/nginx"

pids=()

stop_all() {
  trap - EXIT INT TERM
  local pid
  for pid in "${pids[@]}"; do
    kill -TERM "$pid" 2>/dev/null || true
  done
  for pid in "${pids[@]}"; do
    wait "$pid" 2>/dev/null || true
  done
}

# wait_port PORT PID NAME: until something listens on 127.0.0.1:PORT, as long as PID lives
wait_port() {
  local i
  for i in $(seq 1 300); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; then
      return 0
    fi
    if ! kill -0 "$2" 2>/dev/null; then
      echo "start.sh: $3 exited; see $RUN_DIR" >&2
      return 1
    fi
    sleep 0.2
  done
  echo "start.sh: $3 did not open port $1" >&2
  return 1
}

port_free() {
  if (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; then
    echo "start.sh: port $1 is already in use" >&2
    return 1
  fi
}

build() {
  (cd "$ROOT" && dotnet build Shop.sln)
}

layout() {
  if [ ! -f "$SRC/bin/Shop.UI.dll" ] || [ ! -f "$AGENT_SRC/bin/AgentWeb.dll" ] || [ ! -f "$STANDIN" ]; then
    echo "start.sh: the site or the stand-in is not built; run without --no-build" >&2
    return 1
  fi
  mkdir -p "$SITE"
  (cd "$SRC" && tar --exclude='./obj' --exclude='*.cs' --exclude='./web.config' -cf - .) | tar -C "$SITE" -xf -
  # the installer writes connStr into the copy's web.config: keep it once it is there
  if [ ! -f "$SITE/web.config" ]; then
    cp "$SRC/web.config" "$SITE/web.config"
  fi
  # AgentWeb: its database and the registrar stand-in's App_Data stay in the copy from run to run
  mkdir -p "$AGENT"
  (cd "$AGENT_SRC" && tar --exclude='./obj' --exclude='*.cs' --exclude='./db/*.db*' --exclude='./App_Data' -cf - .) | tar -C "$AGENT" -xf -
}

write_nginx_conf() {
  mkdir -p "$NGINX_DIR/logs" "$NGINX_DIR/tmp"
  local user_line=""
  if [ "$(id -u)" = 0 ]; then
    user_line="user root;"
  fi
  cat > "$NGINX_DIR/nginx.conf" <<EOF
$user_line
daemon off;
worker_processes 1;
pid $NGINX_DIR/nginx.pid;
error_log $NGINX_DIR/logs/error.log;
events {
    worker_connections 256;
}
http {
    access_log $NGINX_DIR/logs/access.log;
    client_body_temp_path $NGINX_DIR/tmp/body;
    fastcgi_temp_path $NGINX_DIR/tmp/fastcgi;
    proxy_temp_path $NGINX_DIR/tmp/proxy;
    uwsgi_temp_path $NGINX_DIR/tmp/uwsgi;
    scgi_temp_path $NGINX_DIR/tmp/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$SITE_PORT;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
            # the installer runs its scripts and Mono compiles pages within a request
            fastcgi_read_timeout 600s;
        }
        location /agent/ {
            root $RUN_DIR;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
            fastcgi_read_timeout 600s;
        }
    }
}
EOF
}

if [ "$build" = 1 ]; then
  build
fi
port_free "$SQLSERVER_PORT"
port_free "$FASTCGI_PORT"
port_free "$SITE_PORT"
if [ "$fresh" = 1 ]; then
  rm -rf "$SITE" "$AGENT" "$RUN_DIR/db" "$NGINX_DIR" "$RUN_DIR/fastcgi.log"
fi
layout

trap stop_all EXIT
trap 'exit 130' INT
trap 'exit 143' TERM

dotnet "$STANDIN" --port "$SQLSERVER_PORT" --data "$RUN_DIR/db" >"$RUN_DIR/sqlserver.log" 2>&1 &
pids+=($!)
wait_port "$SQLSERVER_PORT" "$!" "the SQL Server stand-in"

# MONO_IOMAP=all: Mono maps Windows-style names (backslashes, mixed case) to the files
MONO_IOMAP=all fastcgi-mono-server4 "/applications=/:$SITE,/agent:$AGENT" "/socket=tcp:127.0.0.1:$FASTCGI_PORT" \
  >"$RUN_DIR/fastcgi.log" 2>&1 &
pids+=($!)
wait_port "$FASTCGI_PORT" "$!" "fastcgi-mono-server4"

write_nginx_conf
nginx -p "$NGINX_DIR" -e "$NGINX_DIR/logs/error.log" -c "$NGINX_DIR/nginx.conf" &
pids+=($!)
wait_port "$SITE_PORT" "$!" "nginx"

echo "Shop: http://127.0.0.1:$SITE_PORT/  (a new site: http://127.0.0.1:$SITE_PORT/install/index.aspx)"
echo "AgentWeb: http://127.0.0.1:$SITE_PORT/agent/admin/index.aspx"
echo "SQL Server stand-in: 127.0.0.1,$SQLSERVER_PORT. Ctrl-C stops all."

# run until Ctrl-C, or until one of them ends
wait -n
