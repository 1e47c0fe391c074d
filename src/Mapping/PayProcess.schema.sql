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
-- The additions part of a pay process's earnings (crew salary reconciliation: earnings before additions).
alter table tpayprocess add column if not exists totaladditions double precision;
-- The days attended in a pay process (salary reconciliation: the per-day earning and the leave loss).
alter table tpayprocess add column if not exists attendancedays double precision;
-- Who prepared a pay process (undoing a pay process: rows prepared by the system, -1, don't hold it back).
alter table tpayprocess add column if not exists createdbyid integer;
