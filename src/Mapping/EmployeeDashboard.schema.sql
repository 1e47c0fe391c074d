-- Functions the given SQL of EmployeeDAL's dashboard and report jobs calls beyond the mapping.
-- fnzerodiv(x): a divisor made safe, 1 in place of 0 (or null), else x itself.
create or replace function fnzerodiv(x numeric) returns numeric language sql immutable as
    'select case when coalesce(x, 0) = 0 then 1 else x end';
-- A posting's reference, hitch number, remarks and rotation (shift pattern), and a party branch's default address,
-- which the employee's posting pick list reads.
alter table tpostingposition add column if not exists referenceid integer, add column if not exists hitchslno smallint,
    add column if not exists remarks varchar(500), add column if not exists shiftpatternid integer;
alter table mpartybranch add column if not exists defaultaddressid integer;
-- The income-tax working of an employee in a period: one value a line of the tax type's calculation sheet
-- (MPAYTAXTYPECALCULATION, whose lines also carry the level up to which the report shows them).
create table if not exists tpaytaxcalculation (paytaxcalculationid serial primary key, paytaxtypecalculationid integer,
    employeeid integer, periodid integer, numericvalue numeric(18,2));
alter table mpaytaxtypecalculation add column if not exists displaylevel integer;
-- The payout that paid a pay request's line (its id, -1 while unpaid, and number).
alter table tpayrequestdetail add column if not exists payoutid integer default -1, add column if not exists payoutnumber varchar(50);
-- The order of the pay fields that the current and previous pay process report lists.
alter table madditiondeduction add column if not exists sortorder integer;
