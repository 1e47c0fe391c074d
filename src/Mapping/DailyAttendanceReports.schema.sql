-- Tables, columns and functions the given SQL of DailyAttendanceDAL's reports and error log uses beyond the mapping.
-- A shift's times in minutes from midnight, its length, break and the minutes that make a full working day.
alter table mshift add column if not exists starttime integer, add column if not exists endtime integer,
    add column if not exists shiftminutes integer, add column if not exists breakminutes integer, add column if not exists workingminutes integer;
-- An employee's grace minutes for late coming (error log: late punch).
alter table memployeeaddon add column if not exists gracemin integer;
-- The leaves that count as full-day leave requests (error log: punch on a day of leave).
create table if not exists z_leave (leaveid integer primary key);
-- Minutes, whole or in floating point (the work hours register's totals), as a duration text hh:mm (hours past 24 kept,
-- e.g. 1500 -> '25:00'; negatives get a leading '-'); null stays null.
create or replace function minutestoduration(m double precision) returns text language sql immutable as $f$
select case when m < 0 then '-' else '' end || lpad((trunc(abs(m))::bigint / 60)::text, 2, '0') || ':' || lpad((trunc(abs(m))::bigint % 60)::text, 2, '0') $f$;
