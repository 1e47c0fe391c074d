-- Columns of the applicant and selection tables that the given SQL uses and no mapped member holds.
alter table tselection add column if not exists version integer;
