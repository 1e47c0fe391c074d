-- Appraisal, objective and OU level setting: what the given SQL uses beyond the mapping.
alter table tappraisal add column if not exists status smallint;
alter table tappraisal add column if not exists version smallint;
alter table tappraisal add column if not exists remarks text;
alter table mobjective add column if not exists objectivecode text;
alter table mobjective add column if not exists objectivestatus smallint;
alter table moulevelsetting add column if not exists breaktimeexpressionformulaid integer;
-- Rating scales: a percentage within SLABFROM..SLABTO of a detail earns its POINT.
create table if not exists mrating (ratingid serial primary key, ratingcode text, ratingname text, ratingtype smallint);
create table if not exists mratingdetail (ratingdetailid serial primary key, ratingid integer, slno smallint,
    slabfrom double precision, slabto double precision, point double precision);
-- The highest score of each LOV type.
create or replace view vlovmax as select lovtypeid, max(score) as maxscore from mlov group by lovtypeid;
-- Who may evaluate an employee: 0 the employee, 1 the one reported to, 2 peers (same reporting-to), 3 subordinates.
create or replace view vemployeeassociates as
    select e.employeeid, 0 as association, e.employeeid as associateemployeeid from memployee e
    union all
    select e.employeeid, 1, e.reportingtoemployeeid from memployee e where e.reportingtoemployeeid is not null
    union all
    select e.employeeid, 2, p.employeeid from memployee e join memployee p
        on p.reportingtoemployeeid = e.reportingtoemployeeid and p.employeeid <> e.employeeid
    union all
    select e.employeeid, 3, s.employeeid from memployee e join memployee s on s.reportingtoemployeeid = e.employeeid;
