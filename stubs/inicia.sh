#!/usr/bin/env bash
# Stand-in for the servers the program reaches: starts a private PostgreSQL on 127.0.0.1:5433 (trust, run
# as user postgres) in place of the ERP's Progress databases and the SQL servers, unless one runs there;
# loads bancos.sql afresh; registers the Windows service _wsIntegracao as Running for
# stubs/ServiceController.cs.
set -eu
aqui=$(cd "$(dirname "$0")" && pwd)
porta=5433
temp=${TMPDIR:-/tmp}
dados=$temp/testador-pg
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
como_postgres()
{
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}
if ! pg_isready -q -h 127.0.0.1 -p $porta; then
    if [ ! -f "$dados/PG_VERSION" ]; then
        mkdir -p "$dados"
        [ "$(id -u)" != 0 ] || chown postgres "$dados"
        como_postgres "$bin/initdb" -D "$dados" -U postgres --auth=trust >/dev/null
    fi
    como_postgres "$bin/pg_ctl" -D "$dados" -l "$dados/log" -w start \
        -o "-p $porta -c listen_addresses=127.0.0.1 -k $dados" >/dev/null
fi
PGOPTIONS="-c client_min_messages=warning" psql -q -h 127.0.0.1 -p $porta -U postgres -d postgres -v ON_ERROR_STOP=1 -f "$aqui/bancos.sql" >/dev/null
mkdir -p "$temp/servicos"
echo Running > "$temp/servicos/_wsIntegracao"
