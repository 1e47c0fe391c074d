-- Columns of TPERIODIC that the periodic SQL reads and no mapped member holds: the record's audit columns.
alter table tperiodic add column if not exists version smallint;
alter table tperiodic add column if not exists createdbyid integer;
alter table tperiodic add column if not exists modifiedbyid integer;
alter table tperiodic add column if not exists modifiedon timestamp;
