#!/bin/bash
# SK0501 の PostgreSQL (127.0.0.1:54321) が止まっていれば起動し、初回はスキーマと見本データを入れる
set -e
cd "$(dirname "$0")"
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
export PGHOST=127.0.0.1 PGPORT=54321 PGUSER=postgres
if [ "$(id -u)" = 0 ]; then
    data=~postgres/sk0501; as="su postgres -c"   # initdb は root を拒む
else
    data=$PWD/pgdata; as="bash -c"
fi
if [ ! -d "$data" ]; then
    $as "$bin/initdb -A trust -U postgres -E UTF8 --no-locale -D $data" > /dev/null
fi
if ! "$bin/pg_isready" -q; then
    $as "$bin/pg_ctl -D $data -l $data/log -o '-h 127.0.0.1 -p 54321 -k /tmp' -w start" > /dev/null
fi
if ! psql -d sk0501 -c '' 2> /dev/null; then
    createdb sk0501
    psql -q -v ON_ERROR_STOP=1 -d sk0501 -f sk0501.sql
fi
