-- Tables and columns the employee profile, attendance sync and cost reports' SQL needs beyond the mapping.
-- DateTally: one row (D) a calendar day, which the attendance SQL joins to spread a period into days.
create or replace view datetally as
    select d::timestamp as d from generate_series(timestamp '1990-01-01', timestamp '2100-12-31', interval '1 day') d;
alter table tdailyattendance add column if not exists version integer;
alter table tdailyattendance add column if not exists modifiedon timestamp;
alter table memployee add column if not exists costcenterpatternid integer;
alter table tdailyattendance add column if not exists textdaytype text;
alter table memployee add column if not exists defaultimageid text;
alter table ttimeslip add column if not exists modifiedbyid integer, add column if not exists modifiedon timestamp;
alter table tadjustment add column if not exists modifiedon timestamp;
-- The employee detail form's SQL spells the retirement dates and week-off day otherwise than the profile's (and the mapping's) columns.
alter table memployee add column if not exists actualdateofretirement timestamp generated always as (actualdateofretirment) stored,
    add column if not exists calculateddateofretirement timestamp generated always as (calculateddateofretirment) stored,
    add column if not exists weekoffday smallint generated always as (weekofday) stored;
alter table memployee add column if not exists createdbyid integer, add column if not exists createdon timestamp,
    add column if not exists modifiedbyid integer, add column if not exists modifiedon timestamp,
    add column if not exists sourcetype smallint, add column if not exists tenantid integer, add column if not exists version integer;
alter table memployeeworking add column if not exists salarygradeid integer;
-- Job positions (MEMPLOYEE.JOBPOSITIONID), whose code and name the employee profile shows.
create table if not exists mjobposition (jobpositionid integer primary key, jobpositioncode text, jobpositionname text);
