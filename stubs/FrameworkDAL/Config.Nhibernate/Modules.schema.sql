-- Columns of the other modules' tables that the given SQL uses and no mapped member holds.
-- Run after the schema is made from the mapping (NhibernateConfig).
alter table mcodedefine add column if not exists categorycode text;
alter table mcodedefine add column if not exists categoryname text;
alter table mcodedefine add column if not exists entityid integer;
alter table mgcm add column if not exists gcmtypeid integer;
