#!/usr/bin/env bash
# Test command: installs Mono and PostgreSQL when missing, loads the SQL Server stand-in's database
# afresh from stubs/sqlserver/schema.sql, builds every project and runs the tests (net48 on Mono).
set -euo pipefail
cd "$(dirname "$0")"

if ! dpkg -s mono-devel postgresql >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel postgresql
fi

read -r verze cluster stav <<<"$(pg_lsclusters -h | awk 'NR == 1 { print $1, $2, $4 }')"
[ "$stav" = online ] || pg_ctlcluster "$verze" "$cluster" start

runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DROP DATABASE IF EXISTS datoveschranky WITH (FORCE);
DROP ROLE IF EXISTS datoveschranky;
CREATE ROLE datoveschranky LOGIN PASSWORD 'datoveschranky';
CREATE DATABASE datoveschranky OWNER datoveschranky;
SQL
PGPASSWORD=datoveschranky psql -h localhost -U datoveschranky -d datoveschranky -q -v ON_ERROR_STOP=1 \
    -v koren="$PWD" -f stubs/sqlserver/schema.sql

dotnet build DatoveSchranky.slnx
dotnet test DatoveSchranky.slnx --no-build
