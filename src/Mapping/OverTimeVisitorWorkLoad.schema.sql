-- Columns the given SQL of OverTimeDAL, VisitorPassDAL and WorkLoadDAL uses and no mapped member holds.
-- The workload master's status, version and tenant (A.STATUS, A.VERSION, a.TENANTID).
alter table mworkload add column if not exists status smallint, add column if not exists version smallint, add column if not exists tenantid integer;
