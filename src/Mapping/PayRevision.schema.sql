-- Columns the pay revision SQL uses and no mapped member holds: the revision's audit columns, the pay
-- process row's revision and its add-on's process.
alter table tpayrevision add column if not exists modifiedon timestamp;
alter table tpayprocess add column if not exists payrevisionid integer;
alter table tpayprocessaddon add column if not exists payprocessid integer;
