-- The statutory returns' tables (no Poco class holds them): provident fund (TPF, TPFDETAIL) and employee
-- state insurance (TESI, TESIDETAIL), one head a unit, pay period and pay configuration, one detail an employee.
create table if not exists tpf (pfid serial primary key, ouid integer, payperiodid integer, payconfigurationid integer,
    biztransactiontypeid integer);
create table if not exists tpfdetail (pfdetailid serial primary key, pfid integer, employeeid integer, wages numeric,
    grosswages numeric, pensionwages numeric, dliwages numeric, employeeactualpercentage numeric, employeractualpercentage numeric,
    employeestatutorypercentage numeric, fpfemployeractualpercentage numeric, dliactualpercentage numeric, employeeamount numeric,
    employeramount numeric, fpfemployeramount numeric, dliamount numeric, lopdays numeric, voluntarysharepercent numeric,
    voluntaryshareamount numeric, refund numeric);
create table if not exists tesi (esiid serial primary key, ouid integer, payperiodid integer, payconfigurationid integer);
create table if not exists tesidetail (esidetailid serial primary key, esiid integer, employeeid integer, wages numeric,
    employeeactualpercentage numeric, employeractualpercentage numeric, employeeamount numeric, employeramount numeric);
-- dimdate: the date dimension, one row a day (date, day of month, day and month names, year, and the first and
-- last days of its month, quarter and year, its month as 'May-2026' and its month number; its key 20260531, its month
-- as '052026', its quarter and its year's name).
create or replace view dimdate as
    select d::timestamp as date, extract(day from d)::integer as dayofmonth, to_char(d, 'FMDay') as dayname,
           to_char(d, 'FMMonth') as monthname, extract(year from d)::integer as year,
           date_trunc('month', d)::timestamp as firstdayofmonth, (date_trunc('month', d) + interval '1 month - 1 day')::timestamp as lastdayofmonth,
           date_trunc('quarter', d)::timestamp as firstdayofquarter, (date_trunc('quarter', d) + interval '3 months - 1 day')::timestamp as lastdayofquarter,
           date_trunc('year', d)::timestamp as firstdayofyear, (date_trunc('year', d) + interval '1 year - 1 day')::timestamp as lastdayofyear,
           to_char(d, 'Mon-YYYY') as monthyear, extract(month from d)::integer as month,
           to_char(d, 'YYYYMMDD')::integer as datekey, to_char(d, 'MMYYYY') as mmyyyy, extract(quarter from d)::integer as quarter,
           to_char(d, 'YYYY') as yearname
    from generate_series(date '1900-01-01', date '2099-12-31', interval '1 day') d;
