-- Columns the given SQL of DailyAttendanceDAL's register, pick list and load jobs uses beyond the mapping.
-- The attendance adjustment a daily attendance row came from (adjustment number pick list).
alter table tdailyattendance add column if not exists adjustmentid integer, add column if not exists adjustmentnumber varchar(50);
-- The times, leave and reason a row had before a change, its break, the business transaction and who made/changed it
-- (rows added for the site postings of a day copy them from the day's row).
alter table tdailyattendance add column if not exists previousintime smallint, add column if not exists previousouttime smallint,
    add column if not exists previousleaveid integer, add column if not exists biztransactiontypeid integer, add column if not exists breaktime smallint,
    add column if not exists createdbyid integer, add column if not exists modifiedbyid integer;
-- A day type as the register shows it, half day by half day: P present, A absent, a leave by its code
-- (0 'PP', 1 'PA', 2 'WO', 4 'CL', 5 'P/CL', 8 'AA', 9 'HH', 10 'CL/A' ...).
create or replace function cdaytype(daytype numeric, leavecode text) returns text language sql immutable as $f$
select case daytype::int when 0 then 'PP' when 1 then 'PA' when 2 then 'WO' when 3 then 'OD' when 4 then coalesce(leavecode, 'L')
    when 5 then 'P/' || coalesce(leavecode, 'L') when 6 then 'CW' when 7 then 'CO' when 8 then 'AA' when 9 then 'HH'
    when 10 then coalesce(leavecode, 'L') || '/A' when 11 then 'CW/' || coalesce(leavecode, 'L') when 12 then 'CW/A' when 13 then 'RS'
    when 14 then coalesce(leavecode, 'L') else '' end $f$;
-- A shift's grace minutes for late coming, the minutes of the day its first half ends and its second half starts,
-- the minutes of a half day, how its worked time is reckoned (0 from the punches) and the day its punches count to
-- (0 the same day, 1 the previous, 2 the next), and the late-in and early-out minutes past which the day is absent (-1 none).
alter table mshift add column if not exists graceminutes integer, add column if not exists cutoffminutes integer,
    add column if not exists cutoffminutesout integer, add column if not exists punchtoattendancetype integer,
    add column if not exists firsthalfendtime integer, add column if not exists secondhalfstarttime integer, add column if not exists halfdayminutes integer, add column if not exists worktimemethod integer;
-- A time slip's start and end (minutes of the day) under the names the attendance update's SQL gives them.
alter table ttimeslip add column if not exists fromtime smallint generated always as (timeslipstarttime) stored,
    add column if not exists totime smallint generated always as (timeslipendtime) stored;
-- The address an employee lives at now (daily attendance report).
alter table memployee add column if not exists presentaddressid integer;
-- FNDAILYATTENDANCEDETAIL(payconfigurationid, ouid, employeeid, from, to): each employee's day of the range as its daily
-- attendance stands, with the day type as text (TEXTDAYTYPE, as cdaytype gives it from the day type and the day's leave).
-- -1 for any of the first three means all: they are the ids that the attendance recompute hands PROCAFTERTDAILYATTENDANCE.
create or replace function fndailyattendancedetail(p_payconfigurationid integer, p_ouid integer, p_employeeid integer, p_fromdate timestamp, p_todate timestamp)
returns table (employeeid integer, attendancedate timestamp, textdaytype text) language sql stable as $f$
select distinct on (a.employeeid, a.attendancedate) a.employeeid, a.attendancedate, cdaytype(a.daytype, l.leavecode)
from tdailyattendance a join memployee e on e.employeeid = a.employeeid left join mleave l on l.leaveid = a.leaveid
where a.attendancedate between p_fromdate and p_todate and p_payconfigurationid in (-1, e.payconfigurationid)
    and p_ouid in (-1, e.workouid) and p_employeeid in (-1, a.employeeid)
order by a.employeeid, a.attendancedate, a.dailyattendanceid $f$;
-- Stand-in for the customer database's procedure PROCAFTERTDAILYATTENDANCE, which the daily attendance recompute runs once the
-- days' minutes and day types are worked out: nothing in the repository shows what it does, so it takes its arguments and
-- changes nothing.
create or replace procedure procaftertdailyattendance(payconfigurationid integer, fromdate text, todate text, ouid integer, employeeid integer)
language sql as $$ $$;
-- Stand-in for the customer database's procedure BATCHOTANDPI, which the recompute runs for a unit without an OT formula
-- (-1): nothing in the repository shows what it does, so it takes its arguments and changes nothing.
create or replace procedure batchotandpi(ouid integer, startdateofmonth text, attendancedate text, enddateofmonth text, oteligableminutes integer,
    maxallowedotformale integer, maxallowedotforfemale integer, maximumotinmonth integer, femaleothoursinevendays integer,
    femaleothoursinodddays integer, maleothoursinodddays integer, maleothoursinevendays integer) language sql as $$ $$;
