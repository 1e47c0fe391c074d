-- Tables the given SQL of EmployeeDAL's head-count, break-time and declaration reports names beyond the mapping.
-- numbertally: the customer database's tally of counting numbers n from 1 (caption lines, years back).
create table if not exists numbertally (n integer primary key);
insert into numbertally (n) select g from generate_series(1, 1000) g on conflict do nothing;
-- The canteen punches of a day (IN1..OUT5 and lunch figures in minutes from midnight; DailyAttendanceDAL's error log reads
-- the minutes early into and late out of the lunch break) and the lunch slots.
create table if not exists z_mlunch (lunchid integer primary key, fromtime integer, totime integer);
create table if not exists z_canteen_attendance (employeeid integer, attendancedate timestamp);
alter table z_canteen_attendance add column if not exists ouid integer, add column if not exists shiftid integer,
    add column if not exists lunchid integer, add column if not exists in1 integer, add column if not exists out1 integer,
    add column if not exists in2 integer, add column if not exists out2 integer, add column if not exists in3 integer,
    add column if not exists out3 integer, add column if not exists in4 integer, add column if not exists out4 integer,
    add column if not exists in5 integer, add column if not exists out5 integer, add column if not exists lunchfromtime integer,
    add column if not exists lunchtotime integer, add column if not exists lunch_earlyin integer, add column if not exists lunch_latein integer,
    add column if not exists lunch_earlyout integer, add column if not exists lunch_lateout integer, add column if not exists lunchexcessshort integer;
-- A pay process's stored loss-of-pay days and driver salary / fuel of this and the previous period (EmployeeDAL.GetEmployeeMISCReport),
-- and the add-on's LOP days that one client's variant reads.
alter table tpayprocess add column if not exists lopdays numeric, add column if not exists prevlopdays numeric,
    add column if not exists drisal numeric, add column if not exists prevdrisal numeric, add column if not exists drifuel numeric, add column if not exists prevdrifuel numeric;
alter table tpayprocessaddon add column if not exists l_lop numeric;
