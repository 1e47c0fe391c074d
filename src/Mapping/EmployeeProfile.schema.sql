-- Tables and columns the employee profile, attendance sync and cost reports' SQL needs beyond the mapping.
-- DateTally: one row (D) a calendar day, which the attendance SQL joins to spread a period into days.
create or replace view datetally as
    select d::timestamp as d from generate_series(timestamp '1990-01-01', timestamp '2100-12-31', interval '1 day') d;
alter table tdailyattendance add column if not exists version integer;
alter table tdailyattendance add column if not exists modifiedon timestamp;
alter table memployee add column if not exists costcenterpatternid integer;
alter table tdailyattendance add column if not exists textdaytype text;
alter table memployee add column if not exists defaultimageid text;
