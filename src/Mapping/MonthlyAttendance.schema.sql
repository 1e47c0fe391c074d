-- Columns, views and functions the given SQL of MonthlyAttendanceDAL uses beyond the mapping.
-- Who made and last changed an attendance row (the crew timesheet listing shows both users and times).
alter table tmonthlyattendance add column if not exists createdbyid integer, add column if not exists modifiedbyid integer,
    add column if not exists createdon timestamp, add column if not exists modifiedon timestamp;
-- A crew member's code and account with the deployer (TimeSheetStatusBasedOnDeployerInput).
alter table memployeeaddon add column if not exists depcode text, add column if not exists crewaccountid bigint;
-- The days billed on an attendance row (the invoice annexure's bill-days formula writes it, report type 2 reads it).
alter table tmonthlyattendance add column if not exists billdays numeric;
-- Each wage rule with its versions: the rate of a crew member's work type and sub type in force between two dates.
create or replace view vwageruleanddetail as
select r.wageruleid, r.serviceruleid, r.employeeid, r.worktypeid, v.wageruleversionid, v.worksubtypeid, v.effectivefrom, v.effectiveto,
       v.wagerate, v.wageuom, v.currencyid, v.status, v.noofperiods
from mwagerule r join mwageruleversion v on v.wageruleid = r.wageruleid;
