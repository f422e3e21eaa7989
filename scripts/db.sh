#!/usr/bin/env bash
# 启动本机 PostgreSQL (代替 Oracle 服务器; 未运行时才启动, 缺少时用 apt-get 安装), 建库 renvetro, 载入 src/schema.sql
set -e
cd "$(dirname "$0")/.."
DATA=${RENVETRO_PGDATA:-/tmp/renvetro-pgdata}
if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
if ! "$BIN/pg_isready" -q -h localhost -p 5432; then
	if [ ! -s "$DATA/PG_VERSION" ]; then
		mkdir -p "$DATA" && chown postgres "$DATA"
		runuser -u postgres -- "$BIN/initdb" -D "$DATA" -A trust -U postgres >/dev/null
	fi
	# 上次会话留下的锁文件: 其中的进程号可能已被别的进程占用, 服务器未应答即视为失效
	rm -f "$DATA/postmaster.pid" "$DATA/.s.PGSQL.5432.lock"
	runuser -u postgres -- "$BIN/pg_ctl" -D "$DATA" -o "-p 5432 -k $DATA" -l "$DATA/server.log" -w start >/dev/null
fi
PSQL="$BIN/psql -h localhost -p 5432 -U postgres -v ON_ERROR_STOP=1 -q"
$PSQL -tAc "select 1 from pg_database where datname = 'renvetro'" | grep -q 1 || $PSQL -c "create database renvetro"
$PSQL -d renvetro -f src/schema.sql
