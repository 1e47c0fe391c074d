-- The additions part of a pay process's earnings (crew salary reconciliation: earnings before additions).
alter table tpayprocess add column if not exists totaladditions double precision;
-- The days attended in a pay process (salary reconciliation: the per-day earning and the leave loss).
alter table tpayprocess add column if not exists attendancedays double precision;
-- Who prepared a pay process (undoing a pay process: rows prepared by the system, -1, don't hold it back).
alter table tpayprocess add column if not exists createdbyid integer;
-- VLEAVEBALANCE: each employee's leave of a type, credited (Alloted) and taken by debit or application (Taken), and what is
-- left (LeaveBalance), over the leave entries that stand (status 0 or 1), as the balance leave and final settlement SQL reads it.
create or replace view vleavebalance as
select d.employeeid, d.leavetypeid,
       sum(case when b.biztransactionclassid = -1399999898 then d.numberofdays else 0 end) as alloted,
       sum(case when b.biztransactionclassid in (-1399999816, -1399999955) then d.numberofdays else 0 end) as taken,
       sum(case when b.biztransactionclassid = -1399999898 then d.numberofdays else -d.numberofdays end) as leavebalance
from tleavedetail d
join tleave l on l.leaveid = d.leaveid
join mbiztransactiontype b on b.biztransactiontypeid = l.biztransactiontypeid
where l.status in (0, 1) and b.biztransactionclassid in (-1399999898, -1399999816, -1399999955)
group by d.employeeid, d.leavetypeid;
-- PROCELIGIBLEGRATUITY 'from', 'to': the employees who resign between the two dates, with the years of service their
-- gratuity is paid for: whole years, a part year over six months counting as one, and none below their gratuity group's
-- eligibility years (the rule the gratuity SQL applies to GETAGESPLIT's years, months and days).
create or replace function proceligiblegratuity(fromdate text, todate text)
returns table (employeeid integer, finalgratuityyears numeric) language sql stable as $$
    select e.employeeid, case when t.years >= coalesce(g.eligibilityyears, 0) then t.years else 0 end
    from memployee e
    left join mgratuitygroup g on g.gratuitygroupid = e.gratuitygroupid
    cross join lateral (select s.years + case when s.months > 6 or (s.months = 6 and s.days > 0) then 1 else 0 end as years
                        from getagesplit(e.employeeid, e.dateofjoining, e.dateofresignation) s) t
    where e.dateofresignation between fromdate::timestamp and todate::timestamp
$$;
