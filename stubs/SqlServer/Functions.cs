// Stand-in for SQL Server: the PostgreSQL functions and operators that stand for SQL Server's built-ins
// (created by SqlServerStandIn.InstallFunctions; tsql_* are helpers the rewrite calls).
namespace Evrenia.Stubs.SqlServer
{
    /// <summary>
    /// Holds the PostgreSQL script that gives a database SQL Server's built-in functions, operators
    /// and catalogue views under their own names, along with the tsql_ helpers. Names lists the
    /// built-ins that the script defines under the same name. Each statement is CREATE OR REPLACE
    /// or is guarded by an existence check, so the script can run again on the same database.
    /// </summary>
    internal static class Functions
    {
        public static readonly string[] Names =
        {
            "isnull", "getdate", "dateadd", "datediff", "datepart", "datename", "year", "month", "day", "eomonth",
            "len", "charindex", "replicate", "quotename", "stuff", "left", "right", "round", "object_id"
        };

        /// <summary>
        /// Unlike SQL Server, tsql_todate ignores its style and parses with PostgreSQL's rules, and
        /// datepart's weekday and week always count from Sunday, whatever SET DATEFIRST says.
        /// charindex is case-sensitive even where SQL Server's collation is not. replicate with a
        /// negative count gives an empty string rather than NULL. left and right with a negative
        /// length return all but that many characters instead of raising an error. object_id
        /// ignores its kind argument, and sys.tables and sys.columns carry only the few columns
        /// shown.
        /// </summary>
        public const string Sql = @"
CREATE OR REPLACE FUNCTION tsql_part(p text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE lower(p) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
 WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dy' THEN 'dayofyear' WHEN 'y' THEN 'dayofyear' WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day'
 WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'weekday' WHEN 'w' THEN 'weekday' WHEN 'hh' THEN 'hour'
 WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'ms' THEN 'millisecond'
 ELSE lower(p) END $f$;
CREATE OR REPLACE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
-- ISNULL(text, whole number) gives text, as SQL Server converts the second to the first's type (bpchar, so that ISNULL(text, '') keeps the one above).
CREATE OR REPLACE FUNCTION isnull(bpchar, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1::text, $2::text)';
-- ISNULL(datetime, 0): a number as a date is days after 1900-01-01 (the text form keeps ISNULL(datetime, '01-Jan-1899') a date).
CREATE OR REPLACE FUNCTION isnull(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, timestamp ''1900-01-01'' + $2 * interval ''1 day'')';
CREATE OR REPLACE FUNCTION isnull(timestamp, text) RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT coalesce($1, $2::timestamp)';
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp';
CREATE OR REPLACE FUNCTION tsql_todate(s text, style integer) RETURNS timestamp LANGUAGE sql STABLE AS $f$
SELECT CASE WHEN btrim(s) = '' THEN timestamp '1900-01-01'
 ELSE s::timestamp END $f$;
CREATE OR REPLACE FUNCTION tsql_todate(d timestamp, style integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT d';
CREATE OR REPLACE FUNCTION tsql_str(d timestamp, style integer) RETURNS text LANGUAGE sql STABLE AS $f$
SELECT CASE style
 WHEN 1 THEN to_char(d, 'MM/DD/YY') WHEN 105 THEN to_char(d, 'DD-MM-YYYY') WHEN 6 THEN to_char(d, 'DD Mon YY') WHEN 106 THEN to_char(d, 'DD Mon YYYY')
 WHEN 111 THEN to_char(d, 'YYYY/MM/DD') WHEN 112 THEN to_char(d, 'YYYYMMDD') WHEN 108 THEN to_char(d, 'HH24:MI:SS') WHEN 24 THEN to_char(d, 'HH24:MI:SS')
 WHEN 23 THEN to_char(d, 'YYYY-MM-DD')
 ELSE to_char(d, 'Mon ') || lpad(to_char(d, 'FMDD'), 2) || to_char(d, ' YYYY ') || lpad(to_char(d, 'FMHH12'), 2) || to_char(d, ':MIAM') END $f$;
CREATE OR REPLACE FUNCTION tsql_str(d date, style integer) RETURNS text LANGUAGE sql STABLE AS
 'SELECT CASE WHEN style = 0 THEN to_char(d, ''YYYY-MM-DD'') ELSE tsql_str(d::timestamp, style) END';
CREATE OR REPLACE FUNCTION tsql_str(s text, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT s';
CREATE OR REPLACE FUNCTION tsql_str(v anyelement, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT v::text';
CREATE OR REPLACE FUNCTION tsql_int(v numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT trunc(v)';
CREATE OR REPLACE FUNCTION tsql_int(v double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT trunc(v)';
CREATE OR REPLACE FUNCTION tsql_int(v text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT v';
CREATE OR REPLACE FUNCTION dateadd(p text, n double precision, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE tsql_part(p) WHEN 'year' THEN d + make_interval(years => trunc(n)::int) WHEN 'quarter' THEN d + make_interval(months => 3 * trunc(n)::int)
 WHEN 'month' THEN d + make_interval(months => trunc(n)::int) WHEN 'week' THEN d + make_interval(weeks => trunc(n)::int)
 WHEN 'hour' THEN d + make_interval(hours => trunc(n)::int) WHEN 'minute' THEN d + make_interval(mins => trunc(n)::int)
 WHEN 'second' THEN d + make_interval(secs => trunc(n)) WHEN 'millisecond' THEN d + trunc(n) * interval '1 millisecond'
 ELSE d + make_interval(days => trunc(n)::int) END $f$;
CREATE OR REPLACE FUNCTION dateadd(p text, n double precision, d date) RETURNS date LANGUAGE sql IMMUTABLE AS 'SELECT dateadd(p, n, d::timestamp)::date';
CREATE OR REPLACE FUNCTION dateadd(p text, n double precision, d text) RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT dateadd(p, n, d::timestamp)';
CREATE OR REPLACE FUNCTION datediff(p text, s timestamp, e timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT (CASE tsql_part(p) WHEN 'year' THEN extract(year FROM e) - extract(year FROM s)
 WHEN 'quarter' THEN (extract(year FROM e) * 4 + extract(quarter FROM e)) - (extract(year FROM s) * 4 + extract(quarter FROM s))
 WHEN 'month' THEN (extract(year FROM e) * 12 + extract(month FROM e)) - (extract(year FROM s) * 12 + extract(month FROM s))
 WHEN 'week' THEN ((e::date - extract(dow FROM e)::int) - (s::date - extract(dow FROM s)::int)) / 7
 WHEN 'hour' THEN extract(epoch FROM date_trunc('hour', e) - date_trunc('hour', s)) / 3600
 WHEN 'minute' THEN extract(epoch FROM date_trunc('minute', e) - date_trunc('minute', s)) / 60
 WHEN 'second' THEN extract(epoch FROM date_trunc('second', e) - date_trunc('second', s))
 WHEN 'millisecond' THEN extract(epoch FROM date_trunc('milliseconds', e) - date_trunc('milliseconds', s)) * 1000
 ELSE e::date - s::date END)::integer $f$;
CREATE OR REPLACE FUNCTION datepart(p text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT (CASE tsql_part(p) WHEN 'year' THEN extract(year FROM d) WHEN 'quarter' THEN extract(quarter FROM d) WHEN 'month' THEN extract(month FROM d)
 WHEN 'dayofyear' THEN extract(doy FROM d) WHEN 'weekday' THEN extract(dow FROM d) + 1
 WHEN 'week' THEN (extract(doy FROM d)::int - 1 + extract(dow FROM date_trunc('year', d))::int) / 7 + 1
 WHEN 'hour' THEN extract(hour FROM d) WHEN 'minute' THEN extract(minute FROM d) WHEN 'second' THEN trunc(extract(second FROM d))
 WHEN 'millisecond' THEN trunc(extract(milliseconds FROM d)) % 1000 ELSE extract(day FROM d) END)::integer $f$;
CREATE OR REPLACE FUNCTION datename(p text, d timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE tsql_part(p) WHEN 'month' THEN to_char(d, 'FMMonth') WHEN 'weekday' THEN to_char(d, 'FMDay') ELSE datepart(p, d)::text END $f$;
CREATE OR REPLACE FUNCTION year(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM d)::integer';
CREATE OR REPLACE FUNCTION month(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM d)::integer';
CREATE OR REPLACE FUNCTION day(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM d)::integer';
CREATE OR REPLACE FUNCTION eomonth(d timestamp, months integer DEFAULT 0) RETURNS date LANGUAGE sql IMMUTABLE AS
 'SELECT (date_trunc(''month'', d) + make_interval(months => months + 1) - interval ''1 day'')::date';
CREATE OR REPLACE FUNCTION len(v anyelement) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim(v::text))';
CREATE OR REPLACE FUNCTION len(v text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim(v))';
CREATE OR REPLACE FUNCTION charindex(f text, s text, start integer DEFAULT 1) RETURNS integer LANGUAGE sql IMMUTABLE AS
 'SELECT CASE WHEN strpos(substr(s, greatest(start, 1)), f) = 0 THEN 0 ELSE strpos(substr(s, greatest(start, 1)), f) + greatest(start, 1) - 1 END';
CREATE OR REPLACE FUNCTION replicate(s text, n integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat(s, n)';
CREATE OR REPLACE FUNCTION quotename(s text, q text DEFAULT '[') RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN q IN ('[', ']') THEN '[' || replace(s, ']', ']]') || ']' ELSE q || replace(s, q, q || q) || q END $f$;
CREATE OR REPLACE FUNCTION stuff(s text, start integer, n integer, r text) RETURNS text LANGUAGE sql IMMUTABLE AS
 'SELECT CASE WHEN start < 1 OR start > length(s) THEN NULL ELSE overlay(s PLACING r FROM start FOR n) END';
CREATE OR REPLACE FUNCTION left(v anynonarray, n integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.left(v::text, n)';
CREATE OR REPLACE FUNCTION right(v anynonarray, n integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.right(v::text, n)';
CREATE OR REPLACE FUNCTION round(v double precision, n integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round(v::numeric, n)::double precision';
CREATE OR REPLACE FUNCTION object_id(name text, kind text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $f$
SELECT CASE WHEN n LIKE '#%' THEN to_regclass('pg_temp.' || quote_ident(n)) ELSE to_regclass(quote_ident(n)) END::oid::integer
FROM (SELECT lower(regexp_replace(regexp_replace(name, '^.*\.', ''), '[\[\]]', '', 'g')) AS n) x $f$;
CREATE OR REPLACE FUNCTION tsql_mod(a double precision, b double precision) RETURNS double precision LANGUAGE sql IMMUTABLE STRICT AS 'SELECT a - trunc(a / b) * b';
CREATE OR REPLACE FUNCTION tsql_plus(a text, b text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT a || b';
CREATE OR REPLACE FUNCTION tsql_plus(a text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT a';
CREATE OR REPLACE FUNCTION tsql_ilike(v anynonarray, p text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT v::text ILIKE p';
CREATE OR REPLACE FUNCTION tsql_notilike(v anynonarray, p text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT v::text NOT ILIKE p';
CREATE OR REPLACE FUNCTION tsql_eq(a text, b integer) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT a::integer = b';
CREATE OR REPLACE FUNCTION tsql_eq(a integer, b text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS 'SELECT a = b::integer';
-- AVG (rewritten to tsql_avg): of whole numbers a whole number cut toward zero, as SQL Server gives it; of others the mean.
CREATE OR REPLACE FUNCTION tsql_avg_step(s numeric[], v smallint) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS 'SELECT ARRAY[s[1] + 1, s[2] + v]';
CREATE OR REPLACE FUNCTION tsql_avg_step(s numeric[], v integer) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS 'SELECT ARRAY[s[1] + 1, s[2] + v]';
CREATE OR REPLACE FUNCTION tsql_avg_step(s numeric[], v bigint) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS 'SELECT ARRAY[s[1] + 1, s[2] + v]';
CREATE OR REPLACE FUNCTION tsql_avg_step(s numeric[], v numeric) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS 'SELECT ARRAY[s[1] + 1, s[2] + v]';
CREATE OR REPLACE FUNCTION tsql_avg_whole(s numeric[]) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN s[1] > 0 THEN trunc(s[2] / s[1])::bigint END';
CREATE OR REPLACE FUNCTION tsql_avg_mean(s numeric[]) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN s[1] > 0 THEN s[2] / s[1] END';
CREATE OR REPLACE AGGREGATE tsql_avg(smallint) (SFUNC = tsql_avg_step, STYPE = numeric[], FINALFUNC = tsql_avg_whole, INITCOND = '{0,0}');
CREATE OR REPLACE AGGREGATE tsql_avg(integer) (SFUNC = tsql_avg_step, STYPE = numeric[], FINALFUNC = tsql_avg_whole, INITCOND = '{0,0}');
CREATE OR REPLACE AGGREGATE tsql_avg(bigint) (SFUNC = tsql_avg_step, STYPE = numeric[], FINALFUNC = tsql_avg_whole, INITCOND = '{0,0}');
CREATE OR REPLACE AGGREGATE tsql_avg(numeric) (SFUNC = tsql_avg_step, STYPE = numeric[], FINALFUNC = tsql_avg_mean, INITCOND = '{0,0}');
CREATE OR REPLACE AGGREGATE tsql_avg(double precision) (SFUNC = float8_accum, STYPE = float8[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
DO $d$ BEGIN
 -- LIKE (rewritten to ILIKE) on a number compares its text, as SQL Server converts it.
 IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '~~*' AND oprleft = 'anynonarray'::regtype) THEN
  CREATE OPERATOR ~~* (LEFTARG = anynonarray, RIGHTARG = text, FUNCTION = tsql_ilike);
  CREATE OPERATOR !~~* (LEFTARG = anynonarray, RIGHTARG = text, FUNCTION = tsql_notilike);
 END IF;
 IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
  CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_plus);
 END IF;
 IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 0 AND oprright = 'text'::regtype) THEN
  CREATE OPERATOR + (RIGHTARG = text, FUNCTION = tsql_plus);
 END IF;
 -- Text compared with an integer is read as an integer, as SQL Server converts it.
 IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'text'::regtype AND oprright = 'int4'::regtype) THEN
  CREATE OPERATOR = (LEFTARG = text, RIGHTARG = integer, FUNCTION = tsql_eq);
  CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = text, FUNCTION = tsql_eq);
 END IF;
 IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '%' AND oprleft = 'float8'::regtype AND oprright = 'float8'::regtype) THEN
  CREATE OPERATOR % (LEFTARG = double precision, RIGHTARG = double precision, FUNCTION = tsql_mod);
 END IF;
END $d$;
-- SQL Server's catalogue views that the pay slip reads to list TPAYPROCESSADDON's columns: names compare
-- without regard to case, as in SQL Server.
do $$ begin
    if not exists (select 1 from pg_collation where collname = 'sqlserver_ci') then
        create collation sqlserver_ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
    end if;
end $$;
create schema if not exists sys;
create or replace view sys.tables as
    select c.oid::integer as object_id, (c.relname::text collate sqlserver_ci) as name
    from pg_class c where c.relkind = 'r' and pg_table_is_visible(c.oid);
create or replace view sys.columns as
    select a.attrelid::integer as object_id, (a.attname::text collate sqlserver_ci) as name, a.attnum as column_id
    from pg_attribute a where a.attnum > 0 and not a.attisdropped;
";
    }
}
