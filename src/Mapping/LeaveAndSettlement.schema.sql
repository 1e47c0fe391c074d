-- Columns the relieving and payslip issue SQL uses and no mapped member holds, and the customer database's
-- GETAGESPLIT that the relieving printing report calls.
alter table trelieving add column if not exists modifiedon timestamp;
alter table tpayprocess add column if not exists wagepayfromaccountid integer;
alter table tpayprocess add column if not exists version smallint;

-- GETAGESPLIT(-1, c.DATEOFJOINING, c.DATEOFRESIGNATION): the span between two dates as whole years, months and
-- days (bb.years, bb.months, bb.days of the service period). The first argument, -1 in the payroll SQL, is not read.
create or replace function getagesplit(unused integer, fromdate timestamp, todate timestamp)
returns table (years integer, months integer, days integer) language sql immutable as $$
    select extract(year from a)::integer, extract(month from a)::integer, extract(day from a)::integer
    from (select age(todate, fromdate) a) span
$$;
