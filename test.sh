#!/usr/bin/env bash
# The test command: makes sure PostgreSQL is installed and running, creates the role and a fresh test
# database, runs the tests, and ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
  apt-get update -qq >/dev/null && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main >/dev/null
pg_ctlcluster "$version" main start 2>/dev/null || true
for _ in $(seq 30); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
psql_admin() { su postgres -c "psql -qAt -c \"$1\""; }
[ "$(psql_admin "select 1 from pg_roles where rolname = 'payroll'")" = 1 ] \
  || psql_admin "create role payroll login superuser password 'payroll'" >/dev/null
su postgres -c "dropdb --if-exists --force payroll_test && createdb -O payroll payroll_test"
export PAYROLL_DB="${PAYROLL_DB:-Host=localhost;Username=payroll;Password=payroll;Database=payroll_test}"

log=$(mktemp)
dotnet test tests/PayrollDAL.Tests.csproj 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
passed=$(grep -oP 'Passed:\s*\K\d+' "$log" | tail -n 1)
failed=$(grep -oP 'Failed:\s*\K\d+' "$log" | tail -n 1)
echo "${passed:-0} passed, ${failed:-0} failed"
exit "$status"
