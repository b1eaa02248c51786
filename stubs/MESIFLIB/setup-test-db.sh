#!/usr/bin/env bash
# Test database for the MESIFLIB stand-in (run as root; safe to run again):
# starts the local PostgreSQL cluster, makes the role, database and a small schema (two tables and
# one function with parameters), and writes the ODBC data source to /etc/odbc.ini.
# Needs the Debian packages postgresql, unixodbc and odbc-postgresql.
set -euo pipefail

DSN="${MESIF_TEST_DSN:-MESIFTEST}"
DB_USER="${MESIF_TEST_USER:-mesif_test}"
DB_PASS="${MESIF_TEST_PASSWORD:-mesif_test_pw}"
DB_NAME="${MESIF_TEST_DB:-mesif_test}"
DB_HOST="${MESIF_TEST_HOST:-127.0.0.1}"

ver=$(ls /usr/lib/postgresql | sort -V | tail -1)
pg_lsclusters -h | grep "^$ver main " >/dev/null || pg_createcluster "$ver" main
pg_lsclusters -h | grep "^$ver main " | grep online >/dev/null || pg_ctlcluster "$ver" main start
port=$(pg_lsclusters -h | awk -v v="$ver" '$1 == v && $2 == "main" { print $3 }')

psql_admin() { runuser -u postgres -- psql -p "$port" -v ON_ERROR_STOP=1 -qtA "$@"; }

psql_admin -v user="$DB_USER" -v pass="$DB_PASS" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN', :'user')
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'user') \gexec
SELECT format('ALTER ROLE %I PASSWORD %L', :'user', :'pass') \gexec
SQL
psql_admin -v user="$DB_USER" -v db="$DB_NAME" <<'SQL'
SELECT format('CREATE DATABASE %I OWNER %I', :'db', :'user')
WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = :'db') \gexec
SQL
psql_admin -d "$DB_NAME" -v user="$DB_USER" <<'SQL'
SET client_min_messages = warning;
SET ROLE :"user";
CREATE TABLE IF NOT EXISTS work_order (
    order_id integer PRIMARY KEY,
    item_code character varying(32),
    quantity numeric(10,0),
    due_at timestamp without time zone
);
CREATE TABLE IF NOT EXISTS production_result (
    result_id integer PRIMARY KEY,
    line_no smallint,
    good_count integer,
    yield_rate real,
    recorded_at timestamp without time zone
);
CREATE OR REPLACE FUNCTION register_result(p_line_no integer, p_good_count integer, OUT p_result_id integer)
LANGUAGE sql AS
$$ INSERT INTO production_result (result_id, line_no, good_count, recorded_at)
   SELECT COALESCE(MAX(result_id), 0) + 1, p_line_no, p_good_count, now() FROM production_result
   RETURNING result_id $$;
SQL

# The data source: one section, replaced on every run.
touch /etc/odbc.ini
awk -v s="[$DSN]" '/^\[/ { skip = ($0 == s) } !skip' /etc/odbc.ini > /etc/odbc.ini.new
cat >> /etc/odbc.ini.new <<EOF
[$DSN]
Description=Test database of the MESIFLIB stand-in
Driver=PostgreSQL Unicode
Servername=$DB_HOST
Port=$port
Database=$DB_NAME
EOF
mv /etc/odbc.ini.new /etc/odbc.ini
echo "test database ready: DSN $DSN, user $DB_USER, database $DB_NAME on $DB_HOST:$port"
