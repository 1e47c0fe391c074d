-- Columns the given SQL of WageGroupDAL uses and no mapped member holds.
alter table mwagerule add column if not exists createdbyid integer, add column if not exists modifiedbyid integer,
    add column if not exists createdon timestamp, add column if not exists modifiedon timestamp;
